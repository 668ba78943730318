using System.Collections.Generic;
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// Captures the physical source data for a solver connection point.
/// </summary>
public record SourceConnectionPoint : Entity, ISourceIdentified
{
	/// <summary>
	/// Gets or sets the source identifier token of this connection point.
	/// </summary>
	public string? SourceIdToken { get; init; }

	/// <summary>
	/// Gets or sets the 3D position of the connection point in global coordinates.
	/// </summary>
	public Point3D Position { get; init; }

	/// <summary>
	/// Gets the source member identifiers that are part of this connection point.
	/// Maps to IOM member IDs (not physical member IDs).
	/// </summary>
	public IReadOnlyList<int> MemberIomIds { get; init; } = [];

	/// <summary>
	/// Gets the IDs of manufacturing components connected to this point.
	/// Maps to manufacturing component GUIDs.
	/// </summary>
	public IReadOnlyList<System.Guid> ManufacturingComponentIds { get; init; } = [];

	/// <summary>
	/// Gets the mesh node ID of this connection point.
	/// </summary>
	public int NodeId { get; init; } = -1;
}
