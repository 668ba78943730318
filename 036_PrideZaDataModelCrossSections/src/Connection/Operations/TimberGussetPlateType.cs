namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// How many gusset plates join the timber members.
/// </summary>
public enum TimberGussetPlateType
{
    SinglePlate,
    TwoPlates,
    TopTension,
    Web,
}
