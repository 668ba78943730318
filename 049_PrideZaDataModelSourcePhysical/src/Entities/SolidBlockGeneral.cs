using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// Block with boundary defined by <see cref="PrideZa.DataModel.Common.Geometry2D.Region2D"/> and carry a material.
/// </summary>
public record SolidBlockGeneral : SolidBlock
{
	/// <summary>
	/// Gets the geometry of the block.
	/// </summary>
	public required Region2D Geometry { get; init; }
}
