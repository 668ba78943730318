namespace PrideZa.DataModel.Connection.Anchors;

/// <summary>
/// An anchor of an anchor grid.
/// </summary>
public abstract record Anchor : Entity
{
}
