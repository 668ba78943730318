namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// What a plate added by a stiffening plate operation is.
/// </summary>
public enum StiffeningPlateType
{
    Frame,
    Free,
    HorizontalStiffener,
    VerticalStiffener,
    Web,
    WithMainMember,
}
