namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How a restraint is distributed along the plate.
/// </summary>
public enum RestraintDistribution
{
    Continuous,
    Discrete,
    Single,
}
