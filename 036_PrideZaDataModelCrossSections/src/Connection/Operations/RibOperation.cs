/*
 * Describes ribs on a member: the member, an optional related target, the rib plate with its sizes
 * and shape, where the first rib goes, and how the ribs repeat.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// Ribs welded along a member [m, rad].
/// </summary>
public record RibOperation : Operation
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

    public double Width { get; init; }

    public double Depth { get; init; }

    public WidenerShape Shape { get; init; }

    public int SidePlateIndex { get; init; }

    public PlateSide Surface { get; init; }

    public Location Location { get; init; }

    public double XPosition { get; init; }

    /// <summary>
    /// RepeatCount and DeltaX are kept beside AddFirstRib, AddLastRib and Division as separate
    /// values, and the record does not check them against each other.
    /// </summary>
    public int RepeatCount { get; init; }

    public double DeltaX { get; init; }

    public double RadialPosition { get; init; }

    /// <summary>
    /// Angle is stored beside XPosition and RadialPosition; by the record's units it is in radians.
    /// </summary>
    public double Angle { get; init; }

    public bool AddFirstRib { get; init; }

    public bool AddLastRib { get; init; }

    public int Division { get; init; }

    /// <summary>
    /// A single WeldData, AllWelds, is held for the ribs instead of separate web and flange welds.
    /// </summary>
    [Aggregate]
    public WeldData? AllWelds
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
