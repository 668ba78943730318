/*
 * Describes a splice that joins the ends of Member1 and Member2 with one plate placed at
 * XPosition. The plate's extent is held as Top, Left, Bottom and Right beside OriginDimensions,
 * with OuterRadius and InnerRadius as well. Web and flange welds and an optional bolt grid fasten
 * it. Entity-valued properties are stored through the base's SetRef and read back through
 * GetRefNullable.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A splice of two member ends by one plate [m].
/// </summary>
public record MemberSpliceOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? Member1
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public MemberTargetBase? Member2
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    public double XPosition { get; init; }

    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    /// <summary>
    /// ConnectionType sits beside both the welds and the bolt grid, and the record does not enforce
    /// which of them is filled.
    /// </summary>
    public ConnectionType ConnectionType { get; init; }

    public OriginDimensions OriginDimensions { get; init; }

    public double Top { get; init; }

    public double Left { get; init; }

    public double Bottom { get; init; }

    public double Right { get; init; }

    public double OuterRadius { get; init; }

    public double InnerRadius { get; init; }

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
    public BoltGrid? BoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }
}
