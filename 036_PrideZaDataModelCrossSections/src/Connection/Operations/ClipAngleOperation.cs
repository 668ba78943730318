/*
 * Holds a clip angle between members: the first member, a second member and the item it connects
 * to, the angle profile and its placement, a notch, welds on each side and two bolt grids. Lengths
 * are in metres. All properties are init-only, and object values go through Entity's reference
 * helpers.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A clip angle between two members [m].
/// </summary>
public record ClipAngleOperation : Operation
{
    /// <summary>
    /// Member accepts any TargetBase, while Member2 is narrowed to MemberTargetBase.
    /// </summary>
    [Aggregate]
    public TargetBase? Member
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public MemberTargetBase? Member2
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public TargetBase? ConnectedTo
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    [Reference]
    public CrossSection? Profile
    {
        get => GetRefNullable<CrossSection>();
        init => SetRef(value);
    }

    public bool ProfileConversely { get; init; }

    public Location Position { get; init; }

    public bool BehindMemberPlate { get; init; }

    public double OffsetTop { get; init; }

    public double Length { get; init; }

    public double Shift { get; init; }

    public double Gap { get; init; }

    /// <summary>
    /// Left unset this is Double, the first ClipAngleConnectionType value.
    /// </summary>
    public ClipAngleConnectionType ConnectionType { get; init; }

    public bool Notch { get; init; }

    public double NotchOffset { get; init; }

    [Aggregate]
    public WeldData? MemberWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? ConnectedToWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    public bool SameBoltsOnLegs { get; init; }

    public OriginDimensions OriginDimensions { get; init; }

    /// <summary>
    /// These are two independent bolt grids. Nothing in this record keeps BoltGrid2 in step with
    /// BoltGrid when SameBoltsOnLegs is true.
    /// </summary>
    [Aggregate]
    public BoltGrid? BoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }

    [Aggregate]
    public BoltGrid? BoltGrid2
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }
}
