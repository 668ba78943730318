namespace PrideZa.Multiplayer.Client.Enums;

/// <summary>
/// Outcome of asking the conflict resolver how to handle an incoming remote operation that
/// lands on top of locally pending changes.
/// </summary>
public enum ConflictResolution
{
    /// <summary>The remote operation touches something the local client has not changed; apply it as is.</summary>
    NoConflict,

    /// <summary>The remote operation wins; drop the local pending change and adopt the remote value.</summary>
    TakeRemote,

    /// <summary>The local pending change wins; the incoming remote operation is not applied.</summary>
    KeepLocal,

    /// <summary>Neither side can be applied automatically; hand the decision to the user.</summary>
    RequiresUserInput,
}
