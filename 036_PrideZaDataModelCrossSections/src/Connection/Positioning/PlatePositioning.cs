namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// Where a plate made by an operation is placed.
/// </summary>
public abstract record PlatePositioning : Entity
{
}
