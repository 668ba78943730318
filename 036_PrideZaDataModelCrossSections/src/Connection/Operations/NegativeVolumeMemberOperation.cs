/*
 * Describes a cutting volume shaped by a cross-section, extended by Length1 and Length2,
 * optionally mirrored in Y and Z, and placed by an AddedMemberPositioning.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.CrossSections;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A member-shaped volume cut out of the items it passes through [m].
/// </summary>
public record NegativeVolumeMemberOperation : Operation
{
    /// <summary>
    /// CrossSection is marked Reference, while Positioning is marked Aggregate, so the two are
    /// tagged differently.
    /// </summary>
    [Reference]
    public CrossSection? CrossSection
    {
        get => GetRefNullable<CrossSection>();
        init => SetRef(value);
    }

    public double Length1 { get; init; }

    public double Length2 { get; init; }

    public bool MirrorY { get; init; }

    public bool MirrorZ { get; init; }

    [Aggregate]
    public AddedMemberPositioning? Positioning
    {
        get => GetRefNullable<AddedMemberPositioning>();
        init => SetRef(value);
    }
}
