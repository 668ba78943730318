using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// A plate made by an operation, by its index among the operation's plates.
/// </summary>
public record PlateTarget : TargetBase
{
    [Reference]
    public Operation? Operation
    {
        get => GetRefNullable<Operation>();
        init => SetRef(value);
    }

    public int PlateIndex { get; init; }
}
