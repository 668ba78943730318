namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The shape of the tongue plate of a timber connection.
/// </summary>
public enum TimberTonguePlateType
{
    Tabs,
    Tongue,
    WithPlate,
    WithoutPlate,
}
