/*
 * Describes a gusset plate as immutable data: the member it sits on, up to four targets it may
 * bear on, its outline, notch, gap and alignment, and the welds and bolt grid that fasten it. The
 * entity-valued properties keep no field in this record. Each getter reads through the base's
 * GetRefNullable and each initializer writes through SetRef, so any of them may come back null.
 * Numbers and enums are ordinary init-only auto-properties.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A gusset plate at a member, connected to a plate or another member [m].
/// </summary>
public record GussetOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// ConnectedTo is an enum kept beside the target references, and nothing in this record ties
    /// its value to which of those targets is set.
    /// </summary>
    public ConnectedToType ConnectedTo { get; init; }

    [Aggregate]
    public TargetBase? PlateTarget
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public MemberPlateTarget? FlangeTarget
    {
        get => GetRefNullable<MemberPlateTarget>();
        init => SetRef(value);
    }

    [Aggregate]
    public TargetBase? BottomTarget
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public TargetBase? SideTarget
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public double Width { get; init; }

    public double Height { get; init; }

    public double PositionX { get; init; }

    public GussetPlateShape Shape { get; init; }

    /// <summary>
    /// ShapeParam1 and ShapeParam2 carry no fixed meaning here; the record stores them as given,
    /// whatever Shape is.
    /// </summary>
    public double ShapeParam1 { get; init; }

    public double ShapeParam2 { get; init; }

    public double Gap { get; init; }

    public Location Alignment { get; init; }

    public GussetNotchType NotchType { get; init; }

    public double NotchGap { get; init; }

    public ConnectionType ConnectionType { get; init; }

    [Aggregate]
    public WeldData? PlateWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? MemberWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    /// <summary>
    /// Unlike the other references in this record, BoltGrid has a set accessor, so it can be
    /// replaced after the record is built.
    /// </summary>
    [Aggregate]
    public BoltGrid? BoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        set => SetRef(value);
    }
}
