using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// A plate of the member added by a stub operation.
/// </summary>
public record StubMemberPlateTarget : TargetBase
{
    [Reference]
    public StubOperation? Operation
    {
        get => GetRefNullable<StubOperation>();
        init => SetRef(value);
    }

    public int PlateIndex { get; init; }
}
