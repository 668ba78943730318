/*
 * Lets an operation refer to a work plane by holding the WorkPlaneOperation that defines it.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// A work plane.
/// </summary>
public record WorkPlaneTarget : TargetBase
{
    [Reference]
    public WorkPlaneOperation? Operation
    {
        get => GetRefNullable<WorkPlaneOperation>();
        init => SetRef(value);
    }
}
