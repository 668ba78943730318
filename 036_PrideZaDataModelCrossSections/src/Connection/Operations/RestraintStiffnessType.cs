namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How stiff a restraint is taken to be.
/// </summary>
public enum RestraintStiffnessType
{
    Free,
    GridStiffness,
    Theoretical,
    Unrestrained,
}
