using System.Collections.Generic;
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical
{
	/// <summary>
	/// Mapping of a geometric connection to the physical connections it was created from.
	/// </summary>
	public record class ConnectionToConnections : Entity
	{
		/// <summary>
		/// Geometric connection.
		/// </summary>
		[Reference]
		public Geometric.Entities.Connection GeometricConnection { get => GetRef<Geometric.Entities.Connection>(); init => SetRef(value); }

		/// <summary>
		/// Ids of the members that the connection is attached with.
		/// </summary>
		public IReadOnlyList<System.Guid> MemberIds { get; init; } = System.Array.Empty<System.Guid>();

		/// <summary>
		/// Ids of the structural members of the connection.
		/// </summary>
		public IReadOnlyList<System.Guid> StructuralMemberIds { get; init; } = System.Array.Empty<System.Guid>();

		/// <summary>
		/// Ids of the manufacturing components of the connection.
		/// </summary>
		public IReadOnlyList<System.Guid> ManufacturingComponentIds { get; init; } = System.Array.Empty<System.Guid>();

		/// <summary>
		/// Id of the connection point in the source connection the geometric connection was derived from.
		/// </summary>
		public int OriginalConnectionPointId { get; init; }

		/// <summary>
		/// Node id of the connection point in the source connection the geometric connection was derived from.
		/// </summary>
		public int OriginalConnectionPointNodeId { get; init; }

		/// <summary>
		/// Node ids of the source connections merged into this geometric connection.
		/// Empty when no merge occurred.
		/// </summary>
		public IReadOnlyList<int> MergedFromNodeIds { get; init; } = System.Array.Empty<int>();

		/// <summary>
		/// Reference points of the merged source connections, index-aligned with <see cref="MergedFromNodeIds"/>.
		/// Empty when no merge occurred.
		/// </summary>
		public IReadOnlyList<Point3D> MergedFromReferencePoints { get; init; } = System.Array.Empty<Point3D>();

		/// <summary>
		/// Indicates whether <see cref="MergedFromNodeIds"/> and <see cref="MergedFromReferencePoints"/> are valid.
		/// </summary>
		public bool MergedByFeaNode { get; init; }
	}
}
