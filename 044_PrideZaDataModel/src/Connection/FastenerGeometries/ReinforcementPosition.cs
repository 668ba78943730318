namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// A user-placed reinforcement bar with the rotation of its hook [rad].
/// </summary>
public record ReinforcementPosition : FastenerPosition
{
    public double? HookRotation { get; init; }
}
