using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A timber member joined by gusset plates, with the bolts that fasten it to them [m].
/// </summary>
public record TimberGussetMember : Entity
{
    [Aggregate]
    public MemberTargetBase? Member
    {
        get => GetRefNullable<MemberTargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public BoltGrid? BoltGrid
    {
        get => GetRefNullable<BoltGrid>();
        init => SetRef(value);
    }

    public double BoltStartOffset { get; init; }

    public double BoltEndOffset { get; init; }
}
