/*
 * Holds the plates an operation adds to one member: a gusset, a tongue and a cap plate. With them
 * it stores the targets they attach to, their sizes and shapes, the weld of each and one bolt
 * grid. Lengths are in metres. Properties are init-only and object values go through Entity's
 * reference helpers, so a changed operation is a new record made with a with expression.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A connecting plate of a member: a gusset, a tongue and a cap plate [m].
/// </summary>
public record ConnectingPlateOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// Uses ConnectedBy to say which part of the member remains; left unset it is Begin.
    /// </summary>
    public ConnectedBy RemainingPart { get; init; }

    /// <summary>
    /// Left unset this is BasePlate, the first ConnectedToType value.
    /// </summary>
    public ConnectedToType ConnectedTo { get; init; }

    [Aggregate]
    public TargetBase? PlateTarget
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// FlangeTarget is narrowed to MemberPlateTarget, while the plate, bottom and side targets take
    /// any TargetBase.
    /// </summary>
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
    public Plate? GussetPlate
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public double GussetWidth { get; init; }

    public double GussetHeight { get; init; }

    public double GussetPositionX { get; init; }

    public double GussetAngle { get; init; }

    /// <summary>
    /// GussetShapeParam1 and GussetShapeParam2 are stored with no check against GussetShape.
    /// </summary>
    public GussetPlateShape GussetShape { get; init; }

    public double GussetShapeParam1 { get; init; }

    public double GussetShapeParam2 { get; init; }

    [Aggregate]
    public Plate? TonguePlate
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public double XPosition { get; init; }

    public Location Alignment { get; init; }

    public TongueType TongueType { get; init; }

    public double TongueLength { get; init; }

    public double TongueWidth { get; init; }

    public double TongueEccentricity { get; init; }

    public double Overlap { get; init; }

    public double CapPlateThickness { get; init; }

    /// <summary>
    /// Offsets of the cap plate, in groups of repeated values as the editor gives them.
    /// </summary>
    public GridPositions CapPlateOffset { get; init; }

    public PlateShape CapPlateShape { get; init; }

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
    public WeldData? CapPlateWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    /// <summary>
    /// TongueWeld is held apart from TonguePlateWeld, so the two tongue welds can differ.
    /// </summary>
    [Aggregate]
    public WeldData? TongueWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    /// <summary>
    /// One bolt grid serves the whole operation; none is kept per plate.
    /// </summary>
    [Aggregate]
    public BoltGrid? BoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }
}
