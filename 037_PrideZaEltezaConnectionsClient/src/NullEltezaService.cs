/*
 * Stands in for the Elteza service when it is off: IsEnabled reports false, queries return null,
 * empty lists or completed tasks, and mutating calls do nothing. No per-connection state is kept,
 * so each method ignores its connection id and design data. The three Select methods and
 * ApplyAnchorSelectionAsync are the exceptions: they throw NotSupportedException instead of
 * returning a result. Design scopes it hands out are inert NullScope instances.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.SolutionRepository.Models;

namespace PrideZa.Elteza.ConnectionsClient;

/// <summary>No-op fallback.</summary>
public sealed class NullEltezaService : IEltezaService
{
    public bool IsEnabled() => false;

    /// <summary>
    /// The empty accessors drop every handler, so subscribing is harmless and the event never
    /// fires.
    /// </summary>
    public event Action<Guid>? DesignChanged { add { } remove { } }

    public IReadOnlyList<EltezaScopeCheck> GetScopeChecks(Guid connectionId) => [];

    /// <summary>
    /// CancellationToken.None is never cancelled, so work tied to this token is not stopped by
    /// RemoveConnection.
    /// </summary>
    public CancellationToken GetRemovalToken(Guid connectionId) => CancellationToken.None;

    public void RemoveConnection(Guid connectionId) { }

    public void ClearAll() { }

    /// <summary>
    /// Null here means no code lists are available. Callers get it as a completed task, not as an
    /// exception.
    /// </summary>
    public Task<EltezaCodeLists?> GetCodeListsAsync(CultureInfo cultureInfo, CancellationToken cancellationToken = default)
        => Task.FromResult<EltezaCodeLists?>(null);

    public Task<EltezaDefaults?> GetDefaultsAsync(Guid connectionId, DesignData designData, CancellationToken cancellationToken = default)
        => Task.FromResult<EltezaDefaults?>(null);

    /// <summary>
    /// Each call returns a new NullScope. All of them report ScopeId Guid.Empty, so these scopes
    /// cannot be told apart.
    /// </summary>
    public IEltezaDesignScope CreateSelectionScope(Guid connectionId, DesignData designData) => new NullScope();

    public Task<IReadOnlyList<EltezaAnchorFilterGroup>> GetAnchorFiltersAsync(int regionId, CancellationToken cancellationToken = default)
        => Task.FromResult<IReadOnlyList<EltezaAnchorFilterGroup>>([]);

    public Task<IReadOnlyList<EltezaNamedId>> GetAnchorsAsync(Guid connectionId, DesignData designData, CancellationToken cancellationToken = default)
        => Task.FromResult<IReadOnlyList<EltezaNamedId>>([]);

    public Task<IReadOnlyList<EltezaNamedId>> GetAnchorTypesAsync(Guid connectionId, DesignData designData, CancellationToken cancellationToken = default)
        => Task.FromResult<IReadOnlyList<EltezaNamedId>>([]);

    public Task<IReadOnlyList<EltezaNamedId>> GetAnchorSizesAsync(Guid connectionId, DesignData designData, CancellationToken cancellationToken = default)
        => Task.FromResult<IReadOnlyList<EltezaNamedId>>([]);

    /// <summary>
    /// These methods are not async, so the exception is thrown at the call itself rather than
    /// surfacing later as a faulted task.
    /// </summary>
    public Task<EltezaDesignResult?> SelectAnchorAsync(Guid connectionId, DesignData designData, int anchorId, CancellationToken cancellationToken = default)
        => throw new NotSupportedException();

    public Task<EltezaDesignResult?> SelectAnchorTypeAsync(Guid connectionId, DesignData designData, int anchorTypeId, CancellationToken cancellationToken = default)
        => throw new NotSupportedException();

    public Task<EltezaDesignResult?> SelectAnchorSizeAsync(Guid connectionId, DesignData designData, int sizeId, CancellationToken cancellationToken = default)
        => throw new NotSupportedException();

    public Task<EltezaDesignResult?> ApplyAnchorSelectionAsync(Guid connectionId, EltezaDesignSpec spec, IEltezaDesignScope? browsedIn = null, CancellationToken cancellationToken = default)
        => throw new NotSupportedException();

    /// <summary>
    /// Returns null rather than throwing, unlike ApplyAnchorSelectionAsync, so property updates are
    /// dropped without any error.
    /// </summary>
    public Task<EltezaDesignResult?> UpdatePropertiesAsync(Guid connectionId, EltezaDesignSpec spec, IReadOnlyDictionary<EltezaPropertyKey, object?> updates, CancellationToken cancellationToken = default)
        => Task.FromResult<EltezaDesignResult?>(null);

    public Task SyncDesignDataAsync(DesignData designData, CancellationToken cancellationToken = default) => Task.CompletedTask;

    public ConnectionBasicTypes.Models.EltezaAnchorResults? GetAnchorResults(Guid connectionId) => null;

    public EltezaEmbedmentDepthState GetEmbedmentDepthState(Guid connectionId) => null!;

    public Task<EltezaReportSections?> GenerateReportAsync(Guid connectionId, CultureInfo cultureInfo, EltezaReportType reportType, CancellationToken cancellationToken = default)
        => Task.FromResult<EltezaReportSections?>(null);

    /// <summary>
    /// Load combinations and geometry updates are accepted and discarded, and no anchor results are
    /// produced.
    /// </summary>
    public Task<ConnectionBasicTypes.Models.EltezaAnchorResults?> UpdateAnchorLoadsAndGeometryAsync(
        Guid connectionId,
        EltezaDesignSpec spec,
        IReadOnlyList<SolutionRepository.Models.EltezaLoadCombination> loadCombinations,
        IReadOnlyDictionary<EltezaPropertyKey, object?> geometryUpdates,
        CancellationToken cancellationToken = default)
        => Task.FromResult<ConnectionBasicTypes.Models.EltezaAnchorResults?>(null);

    public Task<string?> GetProjectDesignXmlAsync(Guid connectionId, CancellationToken cancellationToken = default)
        => Task.FromResult<string?>(null);
}

/// <summary>
/// Inert scope: disposing it releases nothing and can be repeated.
/// </summary>
internal sealed class NullScope : IEltezaDesignScope
{
    public Guid ScopeId => Guid.Empty;
    public void Dispose() { }
}
