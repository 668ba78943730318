/*
 * Describes a member added to the connection: its cross-section, the lengths Length1 and Length2,
 * mirroring in Y and Z, its positioning and one weld. It carries the same shape data as
 * NegativeVolumeMemberOperation, plus the Weld reference.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A member added to the connection to stiffen it [m].
/// </summary>
public record StiffeningMemberOperation : Operation
{
    /// <summary>
    /// CrossSection is marked Reference, while Positioning and Weld are marked Aggregate.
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

    [Aggregate]
    public WeldData? Weld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
