/*
 * Describes one object cut by another. ModifiedObject is cut by CutBy using CuttingMethod,
 * RemainingPart and Offset shape the result, and an optional weld is attached.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A cut of a plate by another object.
/// </summary>
public record PlateCutOperation : Operation
{
    /// <summary>
    /// Both targets are read through GetRefNullable, so either may be null; the record does not
    /// require them to differ.
    /// </summary>
    [Aggregate]
    public TargetBase? ModifiedObject
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public TargetBase? CutBy
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    public CuttingMethod CuttingMethod { get; init; }

    public PlateSide RemainingPart { get; init; }

    public double Offset { get; init; }

    [Aggregate]
    public WeldData? Weld
    {
        get => GetRefNullable<WeldData>();
        init => SetRef(value);
    }
}
