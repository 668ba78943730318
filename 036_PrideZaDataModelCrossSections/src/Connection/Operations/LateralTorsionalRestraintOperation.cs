/*
 * Holds a restraint along a plate: where it acts, how it is spread, and how stiff it is laterally
 * and in torsion. The supported plate goes through the base's reference store, and every other
 * value is init-only.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A lateral and torsional restraint of a plate [m, N/m, Nm/rad].
/// </summary>
public record LateralTorsionalRestraintOperation : Operation
{
    [Aggregate]
    public TargetBase? SupportedPlate
    {
        get => GetRefNullable<TargetBase>();
        init => SetRef(value);
    }

    /// <summary>
    /// FullPlateLength is stored beside XPosition and Length, and setting the flag does not clear
    /// those two.
    /// </summary>
    public bool FullPlateLength { get; init; }

    public double XPosition { get; init; }

    public double Length { get; init; }

    public RestraintDistribution Distribution { get; init; }

    public double DiscreteSpacing { get; init; }

    public RestraintStiffnessType TorsionalRestraintType { get; init; }

    public double TorsionalRestraintStiffness { get; init; }

    public RestraintStiffnessType LateralRestraintType { get; init; }

    public double LateralRestraintStiffness { get; init; }
}
