namespace PrideZa.DataModel.Connection.PlateEditor;

/// <summary>
/// An edit of a plate outline made in the plate editor.
/// </summary>
public abstract record PlateShapeOperation
{
}
