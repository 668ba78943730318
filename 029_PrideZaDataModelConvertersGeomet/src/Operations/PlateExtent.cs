namespace PrideZa.DataModel.Converters.Geometric.Operations
{
	/// <summary>
	/// Width and height of a planar part.
	/// </summary>
	internal readonly record struct PlateExtent(double Width, double Height);
}
