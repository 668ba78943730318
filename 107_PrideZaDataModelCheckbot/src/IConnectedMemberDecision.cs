using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// A decision about one connected member at one nodal connection point, keyed by the point and the member's source id.
/// </summary>
public interface IConnectedMemberDecision
{
    int ConnectionPointNodeId { get; }

    Point3D ReferencePoint { get; }

    int MemberSourceId { get; }
}
