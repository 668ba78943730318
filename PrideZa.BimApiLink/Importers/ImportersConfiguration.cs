using PrideZa.BimApi;

namespace PrideZa.BimApiLink.Importers
{
	/// <summary>Where a link registers its importers.</summary>
	public interface IImportersConfiguration
	{
		/// <summary>Importers of all kinds are resolved from the container as <see cref="IImporter{T}"/>.</summary>
		void RegisterContainer(IServiceProvider serviceProvider);

		/// <summary>An importer of one kind; it comes before the container's.</summary>
		void RegisterImporter<T>(IImporter<T> importer)
			where T : IIdeaObject;
	}

	internal sealed class ImportersConfiguration : IImportersConfiguration
	{
		private readonly Dictionary<Type, object> _importers = new Dictionary<Type, object>();
		private readonly List<IServiceProvider> _containers = new List<IServiceProvider>();

		public void RegisterContainer(IServiceProvider serviceProvider) => _containers.Add(serviceProvider);

		public void RegisterImporter<T>(IImporter<T> importer)
			where T : IIdeaObject
			=> _importers[typeof(T)] = importer;

		public IImporter<T> Find<T>()
			where T : IIdeaObject
		{
			if (_importers.TryGetValue(typeof(T), out object importer))
			{
				return (IImporter<T>)importer;
			}

			return _containers
				.Select(container => (IImporter<T>)container.GetService(typeof(IImporter<T>)))
				.FirstOrDefault(found => found != null);
		}
	}
}
