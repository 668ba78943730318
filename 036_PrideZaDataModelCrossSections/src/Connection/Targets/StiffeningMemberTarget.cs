using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// The member added by a stiffening member operation, and the part of it that remains.
/// </summary>
public record StiffeningMemberTarget : MemberTargetBase
{
    [Reference]
    public StiffeningMemberOperation? Operation
    {
        get => GetRefNullable<StiffeningMemberOperation>();
        init => SetRef(value);
    }

    public ConnectedBy RemainingPart { get; init; }
}
