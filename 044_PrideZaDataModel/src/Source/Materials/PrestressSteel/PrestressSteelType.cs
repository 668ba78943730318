using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.PrestressSteel;

/// <summary>
/// The values follow the exchange model's enum, cast by number.
/// </summary>
public enum PrestressSteelType
{
    Wire,
    Strand,
    Bar,
}
