using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// Read-only structure identifying a <see cref="MemberModelType"/> decision
/// for a checked entity (combines reference point and <see cref="ConnectionMember.MemberSourceId"/>).
/// </summary>
public readonly record struct ConnectedMemberModelTypeDecision : IConnectedMemberDecision
{
    /// <summary>
    /// Gets or initializes <see cref="ConnectionPointNodeId"/>.
    /// </summary>
    public int ConnectionPointNodeId { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="ReferencePoint"/>.
    /// </summary>
    public Point3D ReferencePoint { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="MemberSourceId"/>.
    /// </summary>
    public int MemberSourceId { get; init; }

    /// <summary>
    /// Gets or initializes <see cref="ModelType"/>.
    /// </summary>
    public MemberModelType ModelType { get; init; }
}
