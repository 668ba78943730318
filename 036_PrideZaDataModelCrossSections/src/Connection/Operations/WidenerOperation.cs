/*
 * Describes a widener on a member, with an optional related target. It holds the cross-section
 * parts and location it covers, a size and shape with their dimensions, and the plate and weld
 * data. Its PlateData is the only plate OperationPlates.Plates yields for a widener.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A widener welded to a member [m].
/// </summary>
public record WidenerOperation : Operation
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

    public WidenerCssParts CrossSectionParts { get; init; }

    public Location Location { get; init; }

    public double Width { get; init; }

    public double Depth { get; init; }

    public WidenerShape Shape { get; init; }

    public double DimensionD1 { get; init; }

    public double DimensionD2 { get; init; }

    public double FlangeThickness { get; init; }

    public double FlangeWidth { get; init; }

    /// <summary>
    /// When set, OperationPlates.Plates yields it with index 1, the index a PlateTarget naming this
    /// widener uses; when null, the widener yields no plate.
    /// </summary>
    [Aggregate]
    public Plate? PlateData
    {
        get => GetRefNullable<Plate>();
        init => SetRef(value);
    }

    /// <summary>
    /// One WeldData is held for the widener as a whole, not one per weld.
    /// </summary>
    [Aggregate]
    public WeldData? AllWelds
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
