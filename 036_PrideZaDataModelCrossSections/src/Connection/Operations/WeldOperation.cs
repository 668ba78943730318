/*
 * Records a weld between a member or plate and a second plate, with its placement, the edges
 * welded and the weld data. Both sides are TargetBase, so either side can be any target kind, such
 * as a member target or a plate target.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A weld between a member or plate and a plate.
/// </summary>
public record WeldOperation : Operation
{
    [Aggregate]
    public TargetBase? MemberOrPlate
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public TargetBase? SecondPlate
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    public WeldPlacement Placement { get; init; }

    /// <summary>
    /// The first side takes a list of edge indices, while the second side takes a single edge
    /// index.
    /// </summary>
    public IReadOnlyList<int> FirstPlateEdgeIndex { get; init; }

    public int SecondPlateEdgeIndex { get; init; }

    [Aggregate]
    public WeldData? Weld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
