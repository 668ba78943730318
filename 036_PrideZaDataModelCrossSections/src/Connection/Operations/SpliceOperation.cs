/*
 * Describes splice plates over one plate of Member, picked by MemberPlateIndex, optionally tied to
 * Member2 or to an ExistingSplicePlate. The plate's sizes come from B1, B2, Offset1, Offset2,
 * Height and Gap. An optional backing plate has its own thickness and offset. Longitudinal and
 * transversal welds and a bolt grid fasten it.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// Splice plates laid over plates of a member [m].
/// </summary>
public record SpliceOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    public int MemberPlateIndex { get; init; }

    [Aggregate]
    public MemberTargetBase? Member2
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// ConnectedTo is the ConnectedToType enum, while Member2 and ExistingSplicePlate are
    /// references; the record does not make them agree.
    /// </summary>
    public ConnectedToType ConnectedTo { get; init; }

    /// <summary>
    /// ExistingSplicePlate is typed PlateTarget, narrower than TargetBase, so only a PlateTarget or
    /// a type derived from it can be set.
    /// </summary>
    [Aggregate]
    public PlateTarget? ExistingSplicePlate
    {
        get => GetRefNullable<PlateTarget>();
        init => SetRef(value);
    }

    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public PlateSide Position { get; init; }

    public double B1 { get; init; }

    public double B2 { get; init; }

    public double Offset1 { get; init; }

    public double Offset2 { get; init; }

    public double TopOfSteelOffset { get; init; }

    public double Height { get; init; }

    public ConnectionType ConnectionType { get; init; }

    public OriginDimensions OriginDimensions { get; init; }

    public double Gap { get; init; }

    /// <summary>
    /// BackingPlate is a flag; BackingPlateThickness and BackingPlateOffset are stored whatever its
    /// value.
    /// </summary>
    public bool BackingPlate { get; init; }

    public double BackingPlateThickness { get; init; }

    public double BackingPlateOffset { get; init; }

    [Aggregate]
    public WeldData? LongitudinalWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? TransversalWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public BoltGrid? BoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }
}
