using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// The member added by a negative volume member operation.
/// </summary>
public record NegativeVolumeMemberTarget : MemberTargetBase
{
    [Reference]
    public NegativeVolumeMemberOperation? Operation
    {
        get => GetRefNullable<NegativeVolumeMemberOperation>();
        init => SetRef(value);
    }
}
