using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.CrossSections;

/// <summary>
/// A single stress evaluation point defined within a multi-component cross-section.
/// </summary>
public record CrossSectionStressPoint
{
    /// <summary>
    /// Identifier of the stress point.
    /// </summary>
    public required int Id { get; init; }

    /// <summary>
    /// Identifier of the cross-section part this stress point belongs to.
    /// </summary>
    public int PartId { get; init; }

    /// <summary>
    /// Insert point of the containing cross-section part (node/reference location used for placement).
    /// </summary>
    public int PartInsertPoint { get; init; }

    /// <summary>
    /// Stress point offset from the cross-section origin in the y-direction, in metres.
    /// </summary>
    public double OffsetY { get; init; }

    /// <summary>
    /// Stress point offset from the cross-section origin in the z-direction, in metres.
    /// </summary>
    public double OffsetZ { get; init; }

    /// <summary>
    /// Type of the stress point (<see cref="CrossSectionStressPointType.Point"/> or <see cref="CrossSectionStressPointType.Section"/>).
    /// </summary>
    public CrossSectionStressPointType PointType { get; init; }

    /// <summary>
    /// Angle of the containing cross-section part around its point of rotation (section angle), in radians.
    /// </summary>
    public double SectionAngle { get; init; }

    /// <summary>
    /// Indicates whether the stress point was defined by the user (<c>true</c>) or auto-generated (<c>false</c>).
    /// </summary>
    public bool UserDefined { get; init; }

    /// <summary>
    /// Index defining the order in which stress points are processed.
    /// </summary>
    public int Index { get; init; }
}
