namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How many plates are inserted into the timber member.
/// </summary>
public enum TimberInsertedPlateType
{
    Double,
    Single,
    WithPlate,
    WithoutPlate,
}
