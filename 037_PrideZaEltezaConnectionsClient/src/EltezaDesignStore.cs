/*
 * Keeps per-connection design contexts and one cached code-list response, both tied to a single
 * project-level DesignData baseline, with every member serialized on one lock. The first
 * GetValidContext call sets that baseline when none exists. After that, contexts are returned or
 * accepted only when IsCompatibleWithProject passes. ChangeProjectDesignData swaps the baseline
 * and drops the code-list cache, and it clears all contexts when the new data is not compatible.
 * Clear resets the contexts, the cache and the baseline together.
 */
using PrideZa.ConnectionBasicTypes.Models;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.SolutionRepository.Models;

namespace PrideZa.Elteza.ConnectionsClient;

internal sealed class EltezaDesignStore : IEltezaDesignStore
{
    private readonly object gate = new();
    private readonly Dictionary<Guid, EltezaDesignContext> contexts = [];
    private DesignCodeListsResponseDto? codeListsCache;
    private DesignData? projectDesignData;

    public EltezaDesignContext? GetValidContext(Guid connectionId, DesignData designData, CancellationToken cancellationToken)
    {
        lock (gate)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // The first caller's design data becomes the baseline when none is set, so the
            // compatibility check below compares against it.
            projectDesignData ??= designData;

            if (!IsCompatibleWithProject(designData))
            {
                return null;
            }

            return contexts.TryGetValue(connectionId, out EltezaDesignContext? context)
                ? context
                : null;
        }
    }

    public EltezaDesignContext? GetContext(Guid connectionId)
    {
        lock (gate)
        {
            return contexts.TryGetValue(connectionId, out EltezaDesignContext? context)
                ? context
                : null;
        }
    }

    public void AddContext(EltezaDesignContext context, CancellationToken cancellationToken)
    {
        lock (gate)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Contexts whose design data cannot be pushed onto the current baseline are dropped
            // without notice. Otherwise any stored context with the same connection id is
            // overwritten.
            if (!IsCompatibleWithProject(context.DesignData))
            {
                return;
            }

            contexts[context.ConnectionId] = context;
        }
    }

    public void MarkRestoreFailed(Guid connectionId)
    {
        lock (gate)
        {
            if (contexts.TryGetValue(connectionId, out EltezaDesignContext? context))
            {
                // The stored record is replaced by a copy carrying the failed status, and ids not
                // in the store are ignored.
                contexts[connectionId] = context with { RestoreStatus = EltezaRestoreStatus.Failed };
            }
        }
    }

    public DesignData? GetProjectDesignData()
    {
        lock (gate)
        {
            return projectDesignData;
        }
    }

    public (bool WasCompatible, IReadOnlyList<Guid> InvalidatedConnectionIds) ChangeProjectDesignData(DesignData designData)
    {
        lock (gate)
        {
            // This snapshot of every connection id held before the change is taken before any
            // clearing, and callers receive it in every outcome, including the early return.
            List<Guid> invalidatedConnectionIds = contexts.Keys.ToList();

            // When the data equals the baseline, nothing is cleared and the code-list cache is
            // kept.
            if (designData == projectDesignData)
            {
                return (true, invalidatedConnectionIds);
            }

            bool wasCompatible = IsCompatibleWithProject(designData);

            if (!wasCompatible)
            {
                // Incompatible data drops all contexts, while compatible data keeps them.
                contexts.Clear();
            }

            // The cached code lists were fetched for the old baseline, so the cache is reset
            // whether or not the data was compatible.
            codeListsCache = null;
            projectDesignData = designData;

            return (wasCompatible, invalidatedConnectionIds);
        }
    }

    public void RemoveContext(Guid connectionId)
    {
        lock (gate)
        {
            contexts.Remove(connectionId);
        }
    }

    public void Clear()
    {
        lock (gate)
        {
            contexts.Clear();
            codeListsCache = null;
            projectDesignData = null;
        }
    }

    public DesignCodeListsResponseDto? GetCodeLists()
    {
        lock (gate)
        {
            return codeListsCache;
        }
    }

    public void StoreCodeLists(DesignData fetchedFor, DesignCodeListsResponseDto codeLists, CancellationToken cancellationToken)
    {
        lock (gate)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // A response fetched for design data other than the current baseline is discarded,
            // such as one arriving after ChangeProjectDesignData. With no baseline yet, any
            // response is accepted.
            if (projectDesignData != null && fetchedFor != projectDesignData)
            {
                return;
            }

            // Only the first stored response is kept until ChangeProjectDesignData or Clear resets
            // the cache.
            codeListsCache ??= codeLists;
        }
    }

    /// <summary>
    /// With no baseline yet, any design data counts as compatible.
    /// </summary>
    private bool IsCompatibleWithProject(DesignData designData) =>
        projectDesignData == null ||
        EltezaDesignDataChanges.CanBePushed(projectDesignData, designData);
}
