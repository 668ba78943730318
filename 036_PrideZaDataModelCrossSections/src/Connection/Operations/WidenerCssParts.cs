namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// Which parts of the cross-section a widener is added to.
/// </summary>
public enum WidenerCssParts
{
    Both,
    Bottom,
    Left,
    Right,
    Top,
}
