using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// Base of the fastener grids (bolts, anchors, pins): fasteners of one kind laid at
/// <see cref="Positions"/> in the grid's <see cref="LCS"/>, going through the connected parts.
/// </summary>
public abstract record FastenerGrid : SourceComponent
{
	/// <summary>
	/// Gets the name of the grid.
	/// </summary>
	public required string Name { get; init; }

	/// <summary>
	/// Gets the local coordinate system of the grid; its z-axis is the fastener axis.
	/// </summary>
	public LocalCoordinateSystem LCS { get; init; }

	/// <summary>
	/// Gets the positions of the fasteners, in global coordinates.
	/// </summary>
	public IReadOnlyList<Point3D> Positions { get; init; } = [];

	/// <summary>
	/// Gets the parts the fasteners go through.
	/// </summary>
	[Reference]
	public EntityList<Entity> ConnectedParts
	{
		get => GetRefList<Entity>();
		init => SetRefList(value);
	}

	/// <summary>
	/// Gets the length of the fasteners.
	/// </summary>
	public double Length { get; init; }
}
