/*
 * Describes an end plate on Member that is connected to another member, with three plate
 * definitions: the end plate, the stiffener plate and the beam plate. The end plate has Top, Left,
 * Bottom and Right beside OriginDimensions. The beam plate has its own four numbers beside
 * BeamPlateOriginDimensions. Four welds and a bolt grid complete it, and each entity-valued
 * property goes through the base's SetRef and GetRefNullable.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// An end plate shifted against the member it is connected to, with stiffeners and a beam plate [m].
/// </summary>
public record ShiftedEndPlateOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// ConnectedTo here is a member reference, not the ConnectedToType enum that other operations
    /// use under the same name.
    /// </summary>
    [Aggregate]
    public MemberTargetBase? ConnectedTo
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

    public ConnectionType ConnectionType { get; init; }

    public OriginDimensions OriginDimensions { get; init; }

    public double Top { get; init; }

    public double Left { get; init; }

    public double Bottom { get; init; }

    public double Right { get; init; }

    /// <summary>
    /// AutomaticHeight is stored beside Top and Bottom, and the record keeps both, whatever the
    /// flag says.
    /// </summary>
    public bool AutomaticHeight { get; init; }

    public EndPlateStiffenerType StiffenerType { get; init; }

    [Aggregate]
    public Plate? StiffenerPlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    /// <summary>
    /// StiffenerChamferSize stays stored when StiffenerChamferedCorners is false.
    /// </summary>
    public bool StiffenerChamferedCorners { get; init; }

    public double StiffenerChamferSize { get; init; }

    /// <summary>
    /// The beam plate has its own origin enum and four extents, separate from OriginDimensions and
    /// Top, Left, Bottom and Right above.
    /// </summary>
    public BeamPlateOriginDimensions BeamPlateOriginDimensions { get; init; }

    [Aggregate]
    public Plate? BeamPlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    public double BeamPlateTop { get; init; }

    public double BeamPlateLeft { get; init; }

    public double BeamPlateBottom { get; init; }

    public double BeamPlateRight { get; init; }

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
    public WeldData? PlateWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? StiffenerWeld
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
