/*
 * Surface of EN and USA prestressing steel; an unset one reads Plain.
 */
namespace PrideZa.DataModel.Materials.PrestressSteel;

public enum SurfaceCharacteristicType
{
    Plain,
    Indented,
    Ribbed,
}
