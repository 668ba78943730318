/*
 * Holds a contact between a member or plate and a second plate, with the weld placement and the
 * edges involved.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A contact between a member or plate and a plate.
/// </summary>
public record ContactOperation : Operation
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
    /// The first item may list several edge indices, while the second plate names exactly one.
    /// </summary>
    public IReadOnlyList<int> FirstPlateEdgeIndex { get; init; }

    public int SecondPlateEdgeIndex { get; init; }
}
