namespace PrideZa.Multiplayer.Client.Enums;

/// <summary>
/// Client transport state presented to the owning addin. The client host owns the only
/// public source of truth for this state; addon code must not distinguish hub phases or
/// reconnect internals beyond this value.
/// </summary>
public enum ConnectionState
{
    /// <summary>The active server connection cannot be established or the initial attempt failed.</summary>
    Offline,

    /// <summary>The client is attached to the server and its replica is ready for synchronized edits.</summary>
    Synced,

    /// <summary>Connection or initial catch-up is in progress.</summary>
    Syncing,

    /// <summary>The transport is attempting to recover the attached collaboration session.</summary>
    Reconnecting,

    /// <summary>The connection to the collaboration session is lost.</summary>
    Lost,
}
