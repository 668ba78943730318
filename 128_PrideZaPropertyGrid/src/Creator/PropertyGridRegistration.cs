using PrideZa.IoC;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Creator
{
	/// <summary>
	/// Registers the grid creator on the product's container.
	/// </summary>
	public static class PropertyGridRegistration
	{
		/// <summary>
		/// One creator serves as <see cref="IPropertyGridCreator"/>, <see cref="IPropertyGridLibrary"/>
		/// and <see cref="IPropertyGridRepository"/>, so resources added through any of them show in
		/// every grid created later. A creator already registered is kept.
		/// </summary>
		public static IIdeaContainer RegisterPropertyGrid(this IIdeaContainer container)
		{
			Ensure.NotNull(container, nameof(container));
			if (container.IsRegistered<IPropertyGridCreator>())
				return container;
			var creator = new PropertyGridCreator();
			return container
				.RegisterInstance<IPropertyGridCreator>(creator)
				.RegisterInstance<IPropertyGridLibrary>(creator)
				.RegisterInstance<IPropertyGridRepository>(creator);
		}
	}
}
