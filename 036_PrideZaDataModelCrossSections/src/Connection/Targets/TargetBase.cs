namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// What an operation acts on or refers to: a member, a plate, a work plane, ...
/// </summary>
public abstract record TargetBase : Entity
{
}
