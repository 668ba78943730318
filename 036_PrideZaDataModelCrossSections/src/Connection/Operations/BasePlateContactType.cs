namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How a base plate bears on its foundation.
/// </summary>
public enum BasePlateContactType
{
    GroutLayer,
    Direct,
}
