namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The stiffeners of a shifted end plate.
/// </summary>
public enum EndPlateStiffenerType
{
    None,
    DoubleStiffener,
    ES1,
    ES2,
    NoStiffeners,
    SingleStiffener,
}
