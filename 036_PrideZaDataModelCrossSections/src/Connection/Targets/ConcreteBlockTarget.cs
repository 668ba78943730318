using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// The concrete block made by another operation.
/// </summary>
public record ConcreteBlockTarget : TargetBase
{
    [Reference]
    public Operation? SourceOperation
    {
        get => GetRefNullable<Operation>();
        init => SetRef(value);
    }
}
