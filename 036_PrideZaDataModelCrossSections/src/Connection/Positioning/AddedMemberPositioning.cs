namespace PrideZa.DataModel.Connection.Positioning;

/// <summary>
/// Where a member added by an operation is placed.
/// </summary>
public abstract record AddedMemberPositioning : Entity
{
}
