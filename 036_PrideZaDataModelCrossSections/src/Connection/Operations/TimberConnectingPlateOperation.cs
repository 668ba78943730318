/*
 * Describes the connecting plates of a timber member in one record: a gusset plate, a tongue
 * plate, a cap plate and an inserted plate. Each has its own plate data and weld, and the tongue
 * and inserted plates have bolt grids. What the plates bear on is given by ConnectedTo together
 * with PlateTarget, FlangeTarget, BottomTarget and SideTarget. Every entity-valued property goes
 * through the base's SetRef and reads back through GetRefNullable, so any of them may be null.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A connecting plate of a timber member: gusset, tongue, inserted and cap plates [m, rad].
/// </summary>
public record TimberConnectingPlateOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// RemainingPart is typed ConnectedBy here, while PlateCutOperation uses PlateSide under the
    /// same name.
    /// </summary>
    public ConnectedBy RemainingPart { get; init; }

    /// <summary>
    /// ConnectedTo uses TimberConnectedToType, whose values include Web, Flange, Side and
    /// TopAndBottom. The record does not check it against which target references are set.
    /// </summary>
    public TimberConnectedToType ConnectedTo { get; init; }

    /// <summary>
    /// PlateTarget is typed PlateTarget, while the matching property in GussetOperation is a
    /// TargetBase, so only plate targets fit here.
    /// </summary>
    [Aggregate]
    public PlateTarget? PlateTarget
    {
        get => GetRefNullable<PlateTarget>();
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
    public Plate? GussetPlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public double GussetWidth { get; init; }

    public double GussetHeight { get; init; }

    public double GussetPositionX { get; init; }

    /// <summary>
    /// GussetAngle has no counterpart in GussetOperation; by the record's units it is in radians.
    /// </summary>
    public double GussetAngle { get; init; }

    public GussetPlateShape GussetShape { get; init; }

    public double GussetShapeParam1 { get; init; }

    public double GussetShapeParam2 { get; init; }

    /// <summary>
    /// TonguePlateType and InsertedPlateType pick the kind of each plate. The data, sizes and welds
    /// of every plate are kept whatever types are chosen.
    /// </summary>
    public TimberTonguePlateType TonguePlateType { get; init; }

    [Aggregate]
    public Plate? TonguePlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public double XPosition { get; init; }

    public Location Alignment { get; init; }

    public double TongueLength { get; init; }

    public double TongueWidth { get; init; }

    public double TongueEccentricity { get; init; }

    public double Overlap { get; init; }

    [Aggregate]
    public Plate? CapPlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    /// <summary>
    /// The cap plate's offsets as the editor writes them.
    /// </summary>
    public string? CapPlateOffsets { get; init; }

    /// <summary>
    /// CapPlateShape uses PlateShape, the same outline enum as the negative-volume plate.
    /// </summary>
    public PlateShape CapPlateShape { get; init; }

    public TimberInsertedPlateType InsertedPlateType { get; init; }

    [Aggregate]
    public Plate? InsertedPlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public double InsertedPlateSurfaceOffset { get; init; }

    public double InsertedPlateBoltEndOffset { get; init; }

    /// <summary>
    /// One ConnectionType covers the whole record, beside four welds and two bolt grids.
    /// </summary>
    public ConnectionType ConnectionType { get; init; }

    public double InsideWeldLength { get; init; }

    [Aggregate]
    public WeldData? GussetPlateWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? TonguePlateWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? InsertedPlateWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? CapPlateWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public BoltGrid? TonguePlateBoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }

    [Aggregate]
    public BoltGrid? InsertedPlateBoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }
}
