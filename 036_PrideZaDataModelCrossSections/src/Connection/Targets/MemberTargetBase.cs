namespace PrideZa.DataModel.Connection.Targets;

/// <summary>
/// A target that is a whole member.
/// </summary>
public abstract record MemberTargetBase : TargetBase
{
}
