/*
 * Holds a base plate at the end of one member: the plate, its anchor grid, outline extents,
 * orientation and positioning, welds to webs and flanges, and the concrete block or foundation
 * below. All properties are init-only, so a changed plate is a new record made with a with
 * expression. Object values go through Entity's reference helpers.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A base plate at a member end, with its anchors and foundation [m, rad].
/// </summary>
public record BasePlateOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    [Aggregate]
    public AnchorGrid? AnchorGrid
    {
        get => GetRefNullable<AnchorGrid>();
        init => SetRef(value);
    }

    /// <summary>
    /// Sets what Top, Left, Bottom and Right are measured from; these lengths are in metres, per
    /// the type's units.
    /// </summary>
    public OriginDimensions OriginDimensions { get; init; }

    public double Top { get; init; }

    public double Left { get; init; }

    public double Bottom { get; init; }

    public double Right { get; init; }

    public double OuterRadius { get; init; }

    public double InnerRadius { get; init; }

    public ConnectedBy ConnectedBy { get; init; }

    public BasePlateOrientation Orientation { get; init; }

    /// <summary>
    /// Left unset this is Global, the first BasePlateCoordinateSystem value; Rotation is in
    /// radians, per the type's units.
    /// </summary>
    public BasePlateCoordinateSystem CoordinateSystem { get; init; }

    public double Rotation { get; init; }

    [Aggregate]
    public WeldData? WebsWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? FlangesWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public ConcreteBlockTarget? ConcreteBlock
    {
        get => GetRefNullable<ConcreteBlockTarget>();
        init => SetRef(value);
    }

    public ConcreteBlockSurface ConcreteSurface { get; init; }

    [Aggregate]
    public FoundationBlock? FoundationBlock
    {
        get => GetRefNullable<FoundationBlock>();
        init => SetRef(value);
    }
}
