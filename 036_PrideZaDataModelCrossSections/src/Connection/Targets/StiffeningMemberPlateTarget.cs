using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// A plate of the member added by a stiffening member operation.
/// </summary>
public record StiffeningMemberPlateTarget : TargetBase
{
    [Reference]
    public StiffeningMemberOperation? Operation
    {
        get => GetRefNullable<StiffeningMemberOperation>();
        init => SetRef(value);
    }

    public int PlateIndex { get; init; }
}
