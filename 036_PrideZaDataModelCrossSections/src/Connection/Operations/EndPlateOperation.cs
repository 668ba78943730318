/*
 * Holds an end plate at a member end. It stores two member targets and the item it relates to, the
 * plate, the connection type, outline extents and size, an optional backing plate and a notch. It
 * also stores welds to webs, flanges and the plate, and one bolt grid. Lengths are in metres.
 * Every property has a public setter, so the record can be changed in place. Object values go
 * through Entity's reference helpers.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// An end plate at a member end, bolted or welded to another item [m].
/// </summary>
public record EndPlateOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member1
    {
        get => GetRefNullable<MemberTargetBase>();
        set => SetRef(value);
    }

    [Aggregate]
    public MemberTargetBase? Member2
    {
        get => GetRefNullable<MemberTargetBase>();
        set => SetRef(value);
    }

    [Aggregate]
    public TargetBase? RelatedTo
    {
        get => GetRefNullable<TargetBase>();
        set => SetRef(value);
    }

    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        set => SetRef(value);
    }

    /// <summary>
    /// Left unset this is AaC, the first ConnectionType value.
    /// </summary>
    public ConnectionType ConnectionType { get; set; }

    public OriginDimensions OriginDimensions { get; set; }

    public double Top { get; set; }

    public double Bottom { get; set; }

    public double Left { get; set; }

    public double Right { get; set; }

    public double OuterRadius { get; set; }

    public double InnerRadius { get; set; }

    public double Height { get; set; }

    public double Width { get; set; }

    /// <summary>
    /// BackingPlate is a flag. Its thickness and offsets are stored whether or not it is set, and
    /// nothing here clears them.
    /// </summary>
    public bool BackingPlate { get; set; }

    public double BackingPlateThickness { get; set; }

    public double BackingPlateOffset { get; set; }

    public double BackingPlateOffsetTop { get; set; }

    public double BackingPlateOffsetBottom { get; set; }

    /// <summary>
    /// NotchOffset is kept even when Notch is false.
    /// </summary>
    public bool Notch { get; set; }

    public double NotchOffset { get; set; }

    [Aggregate]
    public WeldData? WebsWeld
    {
        get => GetRefNullable<WeldData>();
        set => SetRef(value);
    }

    [Aggregate]
    public WeldData? FlangesWeld
    {
        get => GetRefNullable<WeldData>();
        set => SetRef(value);
    }

    [Aggregate]
    public WeldData? PlateWeld
    {
        get => GetRefNullable<WeldData>();
        set => SetRef(value);
    }

    [Aggregate]
    public BoltGrid? BoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        set => SetRef(value);
    }
}
