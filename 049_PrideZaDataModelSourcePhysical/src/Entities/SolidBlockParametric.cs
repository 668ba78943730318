namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// Block with rectangular boundary with given <see cref="Width"/> and <see cref="Height"/> carrying a material.
/// </summary>
public record SolidBlockParametric : SolidBlock
{
	/// <summary>
	/// Gets the width of the solid block boundary.
	/// </summary>
	public double Width { get; init; }

	/// <summary>
	/// Gets the height of the solid block boundary.
	/// </summary>
	public double Height { get; init; }
}
