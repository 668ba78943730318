namespace PrideZa.DataModel.Materials.PrestressSteel;

/// <summary>
/// Product form of prestressing steel (SIA 262), used by the USA record.
/// </summary>
public enum PrestressSteelTypeSIA
{
    Wire,
    Strand,
    Bar,
}
