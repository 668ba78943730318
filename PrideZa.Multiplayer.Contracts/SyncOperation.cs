namespace PrideZa.Multiplayer.Contracts;

/// <summary>
/// One edit of one entity of a shared project, as it travels between a client and the server: sent with
/// <see cref="ServerVersion"/> 0, stamped by the server with the project's next version and fanned out to
/// every client of the project (the sender included).
/// </summary>
public sealed class SyncOperation
{
    /// <summary>Id the sending client gives the operation; its echo is recognised by it.</summary>
    public string OperationId { get; set; } = string.Empty;

    public string ProjectId { get; set; } = string.Empty;

    /// <summary>The client (session) the operation comes from.</summary>
    public string OriginClientId { get; set; } = string.Empty;

    public string EntityType { get; set; } = string.Empty;

    public string EntityId { get; set; } = string.Empty;

    /// <summary>What the operation does to the entity (the host's own vocabulary, e.g. create/update/delete).</summary>
    public string Kind { get; set; } = string.Empty;

    /// <summary>The entity's new state or the change to it, serialized by the host.</summary>
    public string Payload { get; set; }

    /// <summary>The project version the server stamped; 0 until stamped.</summary>
    public long ServerVersion { get; set; }

    /// <summary>A copy of this operation carrying <paramref name="serverVersion"/>; this instance is left as it is.</summary>
    public SyncOperation WithServerVersion(long serverVersion) => new()
    {
        OperationId = OperationId,
        ProjectId = ProjectId,
        OriginClientId = OriginClientId,
        EntityType = EntityType,
        EntityId = EntityId,
        Kind = Kind,
        Payload = Payload,
        ServerVersion = serverVersion,
    };
}

/// <summary>A project's folded baseline: its whole state as of <see cref="ServerVersion"/>.</summary>
public sealed class ProjectSnapshot
{
    public string ProjectId { get; set; } = string.Empty;

    /// <summary>The last operation version folded into <see cref="State"/>; 0 means "as of now" when saved.</summary>
    public long ServerVersion { get; set; }

    /// <summary>The serialized project state.</summary>
    public string State { get; set; }
}
