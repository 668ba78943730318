namespace PrideZa.DataModel.Materials.PrestressSteel;

/// <summary>
/// The table relaxation losses are read from.
/// </summary>
public enum RelaxationTableType
{
    SyneLin1570,
}
