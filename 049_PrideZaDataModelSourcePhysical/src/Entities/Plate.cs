using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// A plate of the source model: an outline in the plane of its <see cref="LCS"/>, of a thickness
/// and a material.
/// </summary>
public record Plate : SourceComponent
{
	/// <summary>
	/// Gets the name of the plate.
	/// </summary>
	public required string Name { get; init; }

	/// <summary>
	/// Gets the thickness of the plate.
	/// </summary>
	public double Thickness { get; init; }

	/// <summary>
	/// Gets the outline of the plate, with its openings, in the xy-plane of <see cref="LCS"/>.
	/// </summary>
	public Region2D Geometry { get; init; }

	/// <summary>
	/// Gets the local coordinate system of the plate.
	/// </summary>
	public LocalCoordinateSystem LCS { get; init; }

	/// <summary>
	/// Gets the role of the plate in the connection.
	/// </summary>
	public ConnectedElementRole ConnectedPlateType { get; init; }

	/// <summary>
	/// Gets the material of the plate.
	/// </summary>
	[Reference]
	public MaterialBase? Material
	{
		get => GetRefNullable<MaterialBase>();
		init => SetRef(value);
	}
}
