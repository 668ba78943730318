/*
 * Declares the contract for the anchor design of each connection. Most members are keyed by a
 * connection Guid, and the queries and selections also take the DesignData they apply to.
 * CreateSelectionScope hands out a disposable IEltezaDesignScope, which ApplyAnchorSelectionAsync
 * can take back as browsedIn. IEltezaAnonymousService gives code lists with no connection or
 * design at all.
 */
namespace PrideZa.Elteza.ConnectionsClient;

using System.Globalization;
using PrideZa.ConnectionBasicTypes.Models;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.SolutionRepository.Models;

/// <summary>The anchor design of each connection at the Elteza service.</summary>
public interface IEltezaService
{
    event Action<Guid>? DesignChanged;

    bool IsEnabled();

    IReadOnlyList<EltezaScopeCheck> GetScopeChecks(Guid connectionId);

    CancellationToken GetRemovalToken(Guid connectionId);

    void RemoveConnection(Guid connectionId);

    void ClearAll();

    Task<EltezaCodeLists?> GetCodeListsAsync(CultureInfo cultureInfo, CancellationToken cancellationToken = default);

    Task<EltezaDefaults?> GetDefaultsAsync(Guid connectionId, DesignData designData, CancellationToken cancellationToken = default);

    IEltezaDesignScope CreateSelectionScope(Guid connectionId, DesignData designData);

    /// <summary>
    /// Keyed by a region id instead of a connection, and it takes no DesignData.
    /// </summary>
    Task<IReadOnlyList<EltezaAnchorFilterGroup>> GetAnchorFiltersAsync(int regionId, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<EltezaNamedId>> GetAnchorsAsync(Guid connectionId, DesignData designData, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<EltezaNamedId>> GetAnchorTypesAsync(Guid connectionId, DesignData designData, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<EltezaNamedId>> GetAnchorSizesAsync(Guid connectionId, DesignData designData, CancellationToken cancellationToken = default);

    Task<EltezaDesignResult> SelectAnchorAsync(Guid connectionId, DesignData designData, int anchorId, CancellationToken cancellationToken = default);

    Task<EltezaDesignResult> SelectAnchorTypeAsync(Guid connectionId, DesignData designData, int anchorTypeId, CancellationToken cancellationToken = default);

    Task<EltezaDesignResult> SelectAnchorSizeAsync(Guid connectionId, DesignData designData, int sizeId, CancellationToken cancellationToken = default);

    /// <summary>
    /// browsedIn defaults to null; when it is given, it is a scope of the kind that
    /// CreateSelectionScope returns, the only member here that returns IEltezaDesignScope.
    /// </summary>
    Task<EltezaDesignResult> ApplyAnchorSelectionAsync(Guid connectionId, EltezaDesignSpec spec, IEltezaDesignScope? browsedIn = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// The result is nullable, unlike the Select methods, so a caller must handle null.
    /// </summary>
    Task<EltezaDesignResult?> UpdatePropertiesAsync(Guid connectionId, EltezaDesignSpec spec, IReadOnlyDictionary<EltezaPropertyKey, object> updates, CancellationToken cancellationToken = default);

    Task SyncDesignDataAsync(DesignData designData, CancellationToken cancellationToken = default);

    /// <summary>
    /// Sends load combinations and geometry updates in one call; its result has the same nullable
    /// type that the synchronous GetAnchorResults returns.
    /// </summary>
    Task<EltezaAnchorResults?> UpdateAnchorLoadsAndGeometryAsync(
        Guid connectionId,
        EltezaDesignSpec spec,
        IReadOnlyList<EltezaLoadCombination> loadCombinations,
        IReadOnlyDictionary<EltezaPropertyKey, object> geometryUpdates,
        CancellationToken cancellationToken = default);

    EltezaAnchorResults? GetAnchorResults(Guid connectionId);

    EltezaEmbedmentDepthState? GetEmbedmentDepthState(Guid connectionId);

    Task<EltezaReportSections?> GenerateReportAsync(Guid connectionId, CultureInfo cultureInfo, EltezaReportType reportType, CancellationToken cancellationToken = default);

    Task<string?> GetProjectDesignXmlAsync(Guid connectionId, CancellationToken cancellationToken = default);
}

/// <summary>A selection scope: a copy of a connection's design that is browsed under <see cref="ScopeId"/>; disposing it drops the copy.</summary>
public interface IEltezaDesignScope : IDisposable
{
    Guid ScopeId { get; }
}

/// <summary>Code lists without a design (regions, design types, standards).</summary>
public interface IEltezaAnonymousService
{
    bool IsEnabled();

    /// <summary>
    /// Takes no culture, unlike IEltezaService.GetCodeListsAsync; EmbeddedEltezaCodeListsSource
    /// forwards to this method and drops its own culture argument.
    /// </summary>
    Task<EltezaCodeLists?> GetCodeListsAsync(CancellationToken cancellationToken = default);
}
