using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// A plate of the member added by a negative volume member operation.
/// </summary>
public record NegativeVolumeMemberPlateTarget : TargetBase
{
    [Reference]
    public NegativeVolumeMemberOperation? Operation
    {
        get => GetRefNullable<NegativeVolumeMemberOperation>();
        init => SetRef(value);
    }

    public int PlateIndex { get; init; }
}
