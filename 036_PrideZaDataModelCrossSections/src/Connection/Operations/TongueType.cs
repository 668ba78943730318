namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The shape of the tongue of a connecting plate.
/// </summary>
public enum TongueType
{
    BottomVertical,
    CentralHorizontal,
    Flat,
    FlatLong,
    LeftHorizontal,
    RightHorizontal,
    Tee,
    TeeLong,
    Tongue,
    TopVertical,
}
