using PrideZa.PropertyGrid.Builder;

namespace PrideZa.PropertyGrid.Creator
{
	/// <summary>
	/// Where resources are added; every grid made afterwards shows what they declare.
	/// </summary>
	public interface IPropertyGridLibrary
	{
		void Add(IPropertyGridResource builder);

		void Add<T>(IPropertyGridResource<T> builder);
	}

	/// <summary>
	/// Makes configured grids.
	/// </summary>
	public interface IPropertyGridCreator : IPropertyGridLibrary, IPropertyGridRepository
	{
		IPropertyGrid Create();

		/// <summary>
		/// An independent creator with everything added so far.
		/// </summary>
		IPropertyGridCreator Copy();
	}
}
