/*
 * Describes stiffeners on a member: the member, an optional related target, the stiffener plate,
 * where it sits across and along the member, its inclination, width and offsets, how it repeats,
 * and its flange and web welds.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// Stiffeners of a member [m, rad].
/// </summary>
public record StiffenerOperation : Operation
{
    [Aggregate]
    public MemberTargetBase? OnMember
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public TargetBase? RelatedTo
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

    public PlateSide Position { get; init; }

    public Location Location { get; init; }

    public double PositionX { get; init; }

    /// <summary>
    /// Inclination is a double and, by the record's units, in radians.
    /// </summary>
    public double Inclination { get; init; }

    public double Width { get; init; }

    public double OffsetTop { get; init; }

    public double OffsetBottom { get; init; }

    /// <summary>
    /// RepeatCount and RepeatCountDeltaX are stored as given, including zero or negative values,
    /// because the record does no checking.
    /// </summary>
    public int RepeatCount { get; init; }

    public double RepeatCountDeltaX { get; init; }

    public double Gap { get; init; }

    /// <summary>
    /// ChamferSize is kept even when ChamferedCorners is false.
    /// </summary>
    public bool ChamferedCorners { get; init; }

    public double ChamferSize { get; init; }

    [Aggregate]
    public WeldData? FlangesWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }

    [Aggregate]
    public WeldData? WebsWeld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
