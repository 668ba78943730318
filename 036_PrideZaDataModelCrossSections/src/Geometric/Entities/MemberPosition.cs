using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// Where a member lies relative to its reference line, as decided for the member.
/// </summary>
public readonly record struct MemberPosition
{
    public InsertionPoints InsertionPoint { get; init; }

    public EccentricityReference EccentricityReference { get; init; }

    public Vector3D BeginEccentricity { get; init; }

    public Vector3D EndEccentricity { get; init; }
}
