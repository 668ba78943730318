/*
 * Values of MaterialPrestressSteel.Production; an unset one reads ColdDrawn.
 */
namespace PrideZa.DataModel.Materials.PrestressSteel;

public enum ProductionType
{
    ColdDrawn,
    QuenchedAndTempered,
    HotRolled,
}
