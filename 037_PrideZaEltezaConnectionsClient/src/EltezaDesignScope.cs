namespace PrideZa.Elteza.ConnectionsClient;

using System;

// A scope working on a copy of a design. Disposing it removes the copy's connection.
internal sealed class EltezaDesignScope : IEltezaDesignScope, IDisposable
{
    private IEltezaService service;

    private Guid scopeId;

    private Guid connectionId;

    private EltezaDesignContext copiedFrom;

    /// <summary>
    /// The arguments are stored as given, with no null checks.
    /// </summary>
    public EltezaDesignScope(IEltezaService service, Guid scopeId, Guid connectionId, EltezaDesignContext copiedFrom)
    {
        this.service = service;
        this.scopeId = scopeId;
        this.connectionId = connectionId;
        this.copiedFrom = copiedFrom;
    }

    public Guid ScopeId => scopeId;

    public Guid ConnectionId => connectionId;

    /// <summary>
    /// The design this scope was copied from.
    /// </summary>
    public EltezaDesignContext CopiedFrom => copiedFrom;

    /// <summary>
    /// No disposed flag is kept, so every Dispose call reaches the service again.
    /// </summary>
    public void Dispose()
    {
        service.RemoveConnection(scopeId);
    }
}
