using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// The member added by a stub operation.
/// </summary>
public record StubMemberTarget : MemberTargetBase
{
    [Reference]
    public StubOperation? Operation
    {
        get => GetRefNullable<StubOperation>();
        init => SetRef(value);
    }
}
