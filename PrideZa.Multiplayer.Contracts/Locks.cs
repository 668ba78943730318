namespace PrideZa.Multiplayer.Contracts;

/// <summary>An exclusive edit lock on one entity, held by one connection.</summary>
public sealed class EntityLock
{
    public string ProjectId { get; set; } = string.Empty;

    public string EntityType { get; set; } = string.Empty;

    public string EntityId { get; set; } = string.Empty;

    public string UserId { get; set; } = string.Empty;

    /// <summary>The holder's name as shown to the others.</summary>
    public string UserName { get; set; } = string.Empty;

    public string ConnectionId { get; set; } = string.Empty;

    /// <summary>The holder's last acquire or heartbeat; the lock lapses a TTL after it.</summary>
    public DateTimeOffset LastRefreshedAt { get; set; }
}

/// <summary>The answer to a lock request: granted or not, and who holds the entity now.</summary>
public sealed class LockResult
{
    public bool Acquired { get; set; }

    /// <summary>The lock now in force (the caller's when granted, the other holder's when refused), or null.</summary>
    public EntityLock Holder { get; set; }
}

public enum LockChangeKind
{
    Acquired,
    Released,
}

/// <summary>The <c>LockChanged</c> event: a lock was taken or given up.</summary>
public sealed class LockChange
{
    public LockChangeKind Kind { get; set; }

    public EntityLock Lock { get; set; }
}
