/*
 * Describes one straight piece of a geometric member: a cross-section at each end, the
 * eccentricities at both ends with their reference and insertion point, the reference line and the
 * local coordinate system. MemberPosition carries the same four placement fields.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.CrossSections;

namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// One straight segment of a geometric member with its cross-sections and position.
/// </summary>
public record MemberSegment : Entity
{
    /// <summary>
    /// Marked Reference, while GeometricModel lists cross-sections under Aggregate; begin and end
    /// are separate properties, so they may differ.
    /// </summary>
    [Reference]
    public CrossSection? BeginCss
    {
        get => GetRefNullable<CrossSection>();
        init => SetRef(value);
    }

    [Reference]
    public CrossSection? EndCss
    {
        get => GetRefNullable<CrossSection>();
        init => SetRef(value);
    }

    public Vector3D BeginEccentricity { get; init; }

    public Vector3D EndEccentricity { get; init; }

    public EccentricityReference EccentricityReference { get; init; }

    public InsertionPoints InsertionPoint { get; init; }

    public Segment3D ReferenceLine { get; init; }

    public LocalCoordinateSystem Lcs { get; init; }
}
