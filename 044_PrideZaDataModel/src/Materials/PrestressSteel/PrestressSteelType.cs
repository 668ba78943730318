namespace PrideZa.DataModel.Materials.PrestressSteel;

/// <summary>
/// Product form of EN prestressing steel.
/// </summary>
public enum PrestressSteelType
{
    Wire,
    Strand,
    Bar,
}
