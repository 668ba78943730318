using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// The operator's change of the member set of one nodal connection point: members added to and removed from the
/// set connection detection found.
/// </summary>
public readonly record struct ConnectionMemberSetDecision
{
    public ConnectionMemberSetDecision()
    {
    }

    public int ConnectionPointNodeId { get; init; }

    public Point3D ReferencePoint { get; init; }

    public IReadOnlyList<int> AddedMemberSourceIds { get; init; } = Array.Empty<int>();

    public IReadOnlyList<int> RemovedMemberSourceIds { get; init; } = Array.Empty<int>();

    /// <summary>
    /// The member source ids connection detection found when the decision was made.
    /// </summary>
    public IReadOnlyList<int> DetectedMemberSourceIds { get; init; } = Array.Empty<int>();
}
