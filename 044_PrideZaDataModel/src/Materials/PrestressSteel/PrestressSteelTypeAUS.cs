namespace PrideZa.DataModel.Materials.PrestressSteel;

/// <summary>
/// Product form of AS/NZS 4672 prestressing steel.
/// </summary>
public enum PrestressSteelTypeAUS
{
    Wire,
    Strand,
    Bar,
}
