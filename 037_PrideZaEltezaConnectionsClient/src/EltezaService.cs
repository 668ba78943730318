/*
 * Routes every Elteza anchor-design request for a connection through a per-connection queue and a
 * shared design store. Each queued call first pushes changed project design data onto the stored
 * design, then runs its operation, then loads the design code lists if they are still missing.
 * When the store ends up holding a different context object, the call raises DesignChanged.
 * Designs are fetched or created by GetOrCreateContextAsync, changed by RecalculateAsync, and
 * written back as new immutable records by UpdateContextFromResponse. Strategy objects supply the
 * UI property key and code list for family, type, size and fixed embedment depth. A saved spec is
 * replayed onto a design by EnsureAnchorSelectionAsync.
 */
namespace PrideZa.Elteza.ConnectionsClient;

using PrideZa.ConnectionBasicTypes.Models;
using PrideZa.Connections.AppProfile;
using PrideZa.Elteza.ConnectionsClient.AnchorFilters;
using PrideZa.Elteza.ConnectionsClient.CodeLists;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Mappers;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.Elteza.ConnectionsClient.Strategies;
using PrideZa.SolutionRepository.Models;
using System.Collections;
using System.Collections.Concurrent;
using PrideZa.Diagnostics;

/// <summary>
/// Holds no design state of its own apart from the culture code-list cache and the removal tokens.
/// Designs, design code lists and project design data all live in the injected store.
/// </summary>
internal sealed class EltezaService : IEltezaService
{
    private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("con.plugin.elteza.service");

    /// <summary>
    /// Raised with the connection id by RaiseDesignChanged in two cases: after a queued operation
    /// stored a different context, and for each connection dropped by SyncDesignDataAsync.
    /// RemoveConnection and ClearAll do not raise it.
    /// </summary>
    public event Action<Guid>? DesignChanged;

    /// <summary>
    /// Each strategy supplies a UI property key and picks its code list from a design code-lists
    /// response. One instance per kind is shared by every connection and operation.
    /// </summary>
    private readonly IEltezaPropertyStrategy anchorFamilyStrategy = new AnchorFamilyStrategy();
    private readonly IEltezaPropertyStrategy anchorTypeStrategy = new AnchorTypeStrategy();
    private readonly IEltezaPropertyStrategy anchorSizeStrategy = new AnchorSizeStrategy();
    private readonly IEltezaPropertyStrategy embedmentDepthFixedMultipleStrategy = new EmbedmentDepthFixedMultipleStrategy();
    private readonly IConnectionAppCapabilities capabilities;
    private readonly IEltezaApiClient eltezaApi;
    private readonly IEltezaCodeListsSource codeListsSource;
    private readonly IEltezaAnchorFilterSource anchorFilterSource;
    private readonly IEltezaDesignStore store;
    /// <summary>
    /// Caches the culture-level code lists for a single culture. A request in another culture
    /// replaces it. Concurrent callers that miss may both fetch, and the last write wins.
    /// </summary>
    private volatile CachedCodeLists? settingsCache;
    /// <summary>
    /// Runs operations one at a time per connection id. RemoveConnection and ClearAll cancel
    /// entries here.
    /// </summary>
    private readonly EltezaConnectionQueue queue = new();
    /// <summary>Per-connection cancellation tokens, cancelled when the connection is deleted or moved.</summary>
    private readonly ConcurrentDictionary<Guid, CancellationTokenSource> removalsByConnection = new();

    public EltezaService(
        IConnectionAppCapabilities capabilities,
        IEltezaApiClient eltezaApi,
        IEltezaCodeListsSource codeListsSource,
        IEltezaAnchorFilterSource anchorFilterSource,
        IEltezaDesignStore store)
    {
        // Plain assignment with no null checks, so a null dependency only fails when it is first
        // used.
        this.capabilities = capabilities;
        this.eltezaApi = eltezaApi;
        this.codeListsSource = codeListsSource;
        this.anchorFilterSource = anchorFilterSource;
        this.store = store;
    }

    /// <summary>
    /// Read on every call, so a change in the capability takes effect on the next request.
    /// </summary>
    public bool IsEnabled() => this.capabilities.UsesEltezaIntegration;

    /// <summary>
    /// Reads the store directly, outside the queue. It returns an empty array when the connection
    /// has no stored design.
    /// </summary>
    public IReadOnlyList<EltezaScopeCheck> GetScopeChecks(Guid connectionId)
        => this.store.GetContext(connectionId)?.EffectiveScopeChecks() ?? Array.Empty<EltezaScopeCheck>();

    /// <summary>
    /// Not gated by IsEnabled, so removal works even when the integration is off.
    /// </summary>
    public void RemoveConnection(Guid connectionId)
    {
        // The token is cancelled before the queue and store are cleared. Work that observes
        // GetRemovalToken therefore stops before its design disappears. A later GetRemovalToken
        // call for the same id creates a fresh source.
        this.CancelRemovalToken(connectionId);
        this.queue.Cancel(connectionId);
        this.store.RemoveContext(connectionId);
    }

    /// <summary>
    /// Every removal token is cancelled, every queued operation is cancelled, and the whole store
    /// is emptied. No DesignChanged events are raised.
    /// </summary>
    public void ClearAll()
    {
        // Keys on a ConcurrentDictionary is a snapshot, so removing entries inside the loop is
        // allowed.
        foreach (Guid connectionId in this.removalsByConnection.Keys)
        {
            this.CancelRemovalToken(connectionId);
        }

        this.queue.CancelAll();
        this.store.Clear();
    }

    /// <summary>
    /// Token cancelled when the connection is deleted or moved. A new one is created per connectionId
    /// and cancelled-then-removed by <see cref="RemoveConnection"/>/<see cref="ClearAll"/>.
    /// </summary>
    public CancellationToken GetRemovalToken(Guid connectionId)
        => this.removalsByConnection.GetOrAdd(connectionId, _ => new CancellationTokenSource()).Token;

    private void CancelRemovalToken(Guid connectionId)
    {
        // TryRemove comes before Cancel, so a racing RemoveConnection and ClearAll cancel a given
        // source only once.
        if (this.removalsByConnection.TryRemove(connectionId, out var cts))
        {
            cts.Cancel();
        }
    }

    /// <summary>
    /// Culture-level code lists, separate from the per-design code lists kept in the store. This
    /// call is not queued and needs no connection.
    /// </summary>
    public async Task<EltezaCodeLists?> GetCodeListsAsync(System.Globalization.CultureInfo cultureInfo, CancellationToken cancellationToken = default)
    {
        if (!this.IsEnabled())
        {
            return null;
        }

        // An "en" request becomes "en-US" here, so "en" and "en-US" share one cache entry.
        System.Globalization.CultureInfo eltezaCultureInfo = ToEltezaCultureInfo(cultureInfo);
        CachedCodeLists? cached = this.settingsCache;
        // Cultures are compared by Name. For example, cached "en-US" and requested "en" both give
        // "en-US", so the call returns without fetching.
        if (cached is not null
            && cached.CultureInfo.Name == eltezaCultureInfo.Name)
        {
            return cached.CodeLists;
        }

        EltezaCodeLists? codeLists = await this.codeListsSource
            .GetCodeListsAsync(eltezaCultureInfo, cancellationToken)
            .ConfigureAwait(false);
        // A null result clears the cache, so the next call fetches again instead of caching the
        // miss.
        this.settingsCache = codeLists is null ? null : new CachedCodeLists(eltezaCultureInfo, codeLists);
        return codeLists;
    }

    public async Task<EltezaDefaults?> GetDefaultsAsync(
        Guid connectionId,
        DesignData designData,
        CancellationToken cancellationToken = default)
    {
        if (!this.IsEnabled())
        {
            return null;
        }

        // Runs inside the connection's queue, so DesignChanged fires if a design was created or
        // stored.
        return await this.RunAndNotifyAsync(
            connectionId,
            token => this.GetDefaultsCoreAsync(connectionId, designData, token),
            cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Calculates with the design's current anchor data and resolves the selected family, type and
    /// size from its properties. Failure modes and scope checks are taken from the response. The
    /// stored project design and anchor data are not replaced.
    /// </summary>
    private async Task<EltezaDefaults?> GetDefaultsCoreAsync(
        Guid connectionId,
        DesignData designData,
        CancellationToken cancellationToken)
    {
        EltezaDesignContext ctx = await this.GetOrCreateContextAsync(connectionId, designData, cancellationToken).ConfigureAwait(false);
        var codeLists = await this.GetOrCreateDesignCodeListsAsync(ctx, cancellationToken).ConfigureAwait(false);
        // A design without properties resolves against an empty list instead of failing.
        var properties = ctx.Properties ?? new List<UiPropertyDto>();
        var response = await this.CalculateDesignAsync(ctx, cancellationToken).ConfigureAwait(false);

        var defaults = new EltezaDefaults
        {
            Family = EltezaSelectionMapper.ResolveSelectedNamedId(properties, codeLists, this.anchorFamilyStrategy),
            AnchorType = EltezaSelectionMapper.ResolveSelectedNamedId(properties, codeLists, this.anchorTypeStrategy),
            Size = EltezaSelectionMapper.ResolveSelectedNamedId(properties, codeLists, this.anchorSizeStrategy),
            Result = this.WithAnchorName(response.ToDesignResult(), properties, codeLists),
        };
        // The with-expression makes a new record. The store's reference therefore changes and
        // RunAndNotifyAsync raises DesignChanged. RestoreStatus is reset to None, which clears an
        // earlier failed restore.
        this.store.AddContext(ctx with
        {
            LastFailureModes = response.ToFailureModes(),
            LastScopeChecks = response.ToScopeChecks(),
            RestoreStatus = EltezaRestoreStatus.None,
        }, cancellationToken);
        return defaults;
    }

    /// <summary>Creates a selection scope that holds a copy of the connection's current design under a new id.</summary>
    public IEltezaDesignScope CreateSelectionScope(Guid connectionId, DesignData designData)
    {
        // Not queued. Only a design that is valid for designData is copied. Without one, the scope
        // starts with no stored design and CopiedFrom is null. The copy sits under the new scope
        // id, so browsing in the scope recalculates that copy and leaves the connection's own
        // design alone.
        Guid scopeId = Guid.NewGuid();
        EltezaDesignContext? existing = this.store.GetValidContext(connectionId, designData, CancellationToken.None);
        if (existing is not null)
        {
            this.store.AddContext(existing with { ConnectionId = scopeId }, CancellationToken.None);
        }

        return new EltezaDesignScope(this, scopeId, connectionId, existing);
    }

    /// <summary>
    /// Depends only on the region id, so it is neither queued nor tied to a connection.
    /// </summary>
    public async Task<IReadOnlyList<EltezaAnchorFilterGroup>> GetAnchorFiltersAsync(int regionId, CancellationToken cancellationToken = default)
    {
        if (!this.IsEnabled())
        {
            return Array.Empty<EltezaAnchorFilterGroup>();
        }

        return await this.anchorFilterSource
            .GetFilterGroupsAsync(regionId, cancellationToken)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Lists the family code-list entries the current design offers, using the family strategy. It
    /// creates the design first if none matches designData.
    /// </summary>
    public Task<IReadOnlyList<EltezaNamedId>> GetAnchorsAsync(
        Guid connectionId,
        DesignData designData,
        CancellationToken cancellationToken = default)
        => this.RunAndNotifyAsync(
            connectionId,
            token => this.GetItemsAsync(connectionId, designData, this.anchorFamilyStrategy, token),
            cancellationToken);

    public Task<IReadOnlyList<EltezaNamedId>> GetAnchorTypesAsync(
        Guid connectionId,
        DesignData designData,
        CancellationToken cancellationToken = default)
        => this.RunAndNotifyAsync(
            connectionId,
            token => this.GetItemsAsync(connectionId, designData, this.anchorTypeStrategy, token),
            cancellationToken);

    public Task<IReadOnlyList<EltezaNamedId>> GetAnchorSizesAsync(
        Guid connectionId,
        DesignData designData,
        CancellationToken cancellationToken = default)
        => this.RunAndNotifyAsync(
            connectionId,
            token => this.GetItemsAsync(connectionId, designData, this.anchorSizeStrategy, token),
            cancellationToken);

    /// <summary>
    /// Selects a family value on the connection's design. If the property is missing or the value
    /// is not offered, SelectOnDesignAsync throws InvalidOperationException.
    /// </summary>
    public Task<EltezaDesignResult> SelectAnchorAsync(
        Guid connectionId,
        DesignData designData,
        int anchorId,
        CancellationToken cancellationToken = default)
        => this.RunAndNotifyAsync(
            connectionId,
            token => this.SelectItemAsync(connectionId, designData, anchorId, this.anchorFamilyStrategy, token),
            cancellationToken);

    public Task<EltezaDesignResult> SelectAnchorTypeAsync(
        Guid connectionId,
        DesignData designData,
        int anchorTypeId,
        CancellationToken cancellationToken = default)
        => this.RunAndNotifyAsync(
            connectionId,
            token => this.SelectItemAsync(connectionId, designData, anchorTypeId, this.anchorTypeStrategy, token),
            cancellationToken);

    public Task<EltezaDesignResult> SelectAnchorSizeAsync(
        Guid connectionId,
        DesignData designData,
        int sizeId,
        CancellationToken cancellationToken = default)
        => this.RunAndNotifyAsync(
            connectionId,
            token => this.SelectItemAsync(connectionId, designData, sizeId, this.anchorSizeStrategy, token),
            cancellationToken);

    /// <summary>
    /// Turns a saved family, type and size spec into the connection's design. When a matching scope
    /// is passed, it reuses the design browsed there.
    /// </summary>
    public Task<EltezaDesignResult> ApplyAnchorSelectionAsync(
        Guid connectionId,
        EltezaDesignSpec spec,
        IEltezaDesignScope? browsedIn = null,
        CancellationToken cancellationToken = default)
        => this.RunAndNotifyAsync(connectionId, token => this.ApplyAnchorSelectionCoreAsync(connectionId, spec, browsedIn, token), cancellationToken);

    /// <summary>Reuses the design already browsed in <paramref name="browsedIn"/> when it is still this connection's current one, else builds (or reuses) the connection's design and walks the spec down.</summary>
    private async Task<EltezaDesignResult> ApplyAnchorSelectionCoreAsync(
        Guid connectionId,
        EltezaDesignSpec spec,
        IEltezaDesignScope? browsedIn,
        CancellationToken cancellationToken)
    {
        // A non-null result here is the scope's copy, still stored under the scope id.
        EltezaDesignContext? ctx = this.BrowsedDesignToReuse(connectionId, browsedIn);
        // Without a reusable browsed design, the connection's own design is used or created for
        // the spec's design data.
        ctx ??= await this.GetOrCreateContextAsync(connectionId, spec.DesignData, cancellationToken).ConfigureAwait(false);
        // Only the levels that differ from the spec are recalculated. If the design already
        // matches, this makes no Elteza call.
        ctx = await this.EnsureAnchorSelectionAsync(ctx, spec, cancellationToken).ConfigureAwait(false);
        // A reused browsed design carries the scope id. Storing it under the connection id makes
        // it the connection's design. A recalculation inside EnsureAnchorSelectionAsync has
        // already stored it under the scope id as well.
        if (ctx.ConnectionId != connectionId)
        {
            ctx = ctx with { ConnectionId = connectionId };
            this.store.AddContext(ctx, cancellationToken);
        }

        // HasCompleteAnchorData is set only by UpdateContextFromResponse. A design that was reused
        // or created without any recalculation gets one calculate call first. That call's anchor
        // data goes only into the returned result and is not stored.
        return ctx.HasCompleteAnchorData
            ? await this.ToDesignResultAsync(ctx, cancellationToken).ConfigureAwait(false)
            : await this.CalculateDesignResultAsync(ctx, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Reuse needs three things: a scope created by this service, the same connection, and a
    /// connection design that is still the exact object copied into the scope. Any store write for
    /// the connection after CreateSelectionScope fails the reference check and returns null.
    /// </summary>
    private EltezaDesignContext? BrowsedDesignToReuse(Guid connectionId, IEltezaDesignScope? browsedIn)
    {
        if (browsedIn is not EltezaDesignScope scope
            || scope.ConnectionId != connectionId
            || !ReferenceEquals(this.store.GetContext(connectionId), scope.CopiedFrom))
        {
            return null;
        }

        // This can still be null if the scope id's context was never stored, because no valid
        // design existed, or was removed. The caller then falls back to the connection's design.
        return this.store.GetContext(scope.ScopeId);
    }

    public Task<EltezaDesignResult?> UpdatePropertiesAsync(
        Guid connectionId,
        EltezaDesignSpec spec,
        IReadOnlyDictionary<EltezaPropertyKey, object> updates,
        CancellationToken cancellationToken = default)
        => this.RunAndNotifyAsync(
            connectionId,
            token => this.UpdatePropertiesCoreAsync(connectionId, spec, updates, token),
            cancellationToken);

    /// <summary>
    /// The design is restored from the spec before the early exits. An empty update set still
    /// rebuilds a missing or drifted selection.
    /// </summary>
    private async Task<EltezaDesignResult?> UpdatePropertiesCoreAsync(
        Guid connectionId,
        EltezaDesignSpec spec,
        IReadOnlyDictionary<EltezaPropertyKey, object> updates,
        CancellationToken cancellationToken)
    {
        await this.EnsureDesignAsync(connectionId, spec, cancellationToken).ConfigureAwait(false);
        // Null is returned when the integration is off or there is nothing to send. No Elteza call
        // is made in either case.
        if (!this.IsEnabled() || updates.Count == 0)
        {
            return null;
        }

        EltezaDesignContext? ctx = this.store.GetContext(connectionId);
        // With an incomplete spec and no stored design, EnsureDesignAsync creates nothing and the
        // method returns null here.
        if (ctx is null)
        {
            return null;
        }

        // Keys are sent as the enum member names, so renaming an EltezaPropertyKey member changes
        // what Elteza receives.
        List<UiPropertyUpdateDto> changes = updates
            .Select(update => new UiPropertyUpdateDto
            {
                Key = update.Key.ToString(),
                Value = update.Value,
            })
            .ToList();

        // RecalculateAsync may remove entries from changes, so the log below shows the list
        // actually sent.
        var response = await this.RecalculateAsync(ctx, changes, cancellationToken).ConfigureAwait(false);
        this.UpdateContextFromResponse(ctx, response, cancellationToken);
        LogPushResult(changes);
        return response.ToDesignResult();
    }

    /// <summary>
    /// The store decides whether existing designs can follow the new project design data. It
    /// returns the affected connection ids either way.
    /// </summary>
    public async Task SyncDesignDataAsync(DesignData designData, CancellationToken cancellationToken = default)
    {
        if (!this.IsEnabled())
        {
            return;
        }

        (bool kept, IReadOnlyList<Guid> connectionIds) = this.store.ChangeProjectDesignData(designData);
        // When designs are dropped, no Elteza call is made. Each affected connection gets
        // DesignChanged so observers rebuild, and the next use creates a new design.
        if (!kept)
        {
            logger.LogInformation($"Elteza SyncDesignData {designData}: Elteza cannot apply this change to existing designs, all designs dropped and recreated on next use.");
            foreach (Guid droppedConnection in connectionIds)
            {
                this.RaiseDesignChanged(droppedConnection);
            }

            return;
        }

        logger.LogInformation($"Elteza SyncDesignData {designData}: designs kept, syncing {connectionIds.Count} connection(s).");
        // Connections sync in parallel, but each runs inside its own queue, so this does not
        // overlap other work on the same connection.
        await Task.WhenAll(connectionIds.Select(connectionId => this.SyncConnectionDesignDataAsync(connectionId, cancellationToken))).ConfigureAwait(false);
        // Per-connection failures and cancellations are swallowed below. This line is where
        // cancellation reaches the caller.
        cancellationToken.ThrowIfCancellationRequested();
    }

    private async Task SyncConnectionDesignDataAsync(Guid connectionId, CancellationToken cancellationToken)
    {
        try
        {
            // The operation itself does nothing. The wrapper's ApplyProjectDesignDataAsync does
            // the recalculation and raises DesignChanged if a new design was stored.
            await this.RunAndNotifyAsync(connectionId, _ => Task.FromResult(true), cancellationToken).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            logger.LogError($"Elteza SyncDesignData failed for connection {connectionId}", ex);
        }
    }

    /// <summary>Recalculates an existing design under the newly active project design data,
    /// sending the property updates derived from the difference.</summary>
    private async Task ApplyProjectDesignDataAsync(Guid connectionId, CancellationToken cancellationToken)
    {
        // Nothing happens without stored project design data, without a design for the connection,
        // or when the design already uses the project data.
        DesignData? projectDesignData = this.store.GetProjectDesignData();
        EltezaDesignContext? ctx = this.store.GetContext(connectionId);
        if (projectDesignData is null || ctx is null || ctx.DesignData == projectDesignData)
        {
            return;
        }

        // Only the property updates derived from the old and new design data are sent. An empty
        // difference skips the Elteza call.
        List<UiPropertyUpdateDto> changes = EltezaDesignDataChanges.ToPropertyUpdates(ctx.DesignData, projectDesignData);
        if (changes.Count == 0)
        {
            return;
        }

        try
        {
            CalculateResponseDto response = await this.RecalculateAsync(ctx, changes, cancellationToken).ConfigureAwait(false);
            // The context gets the new design data and keeps its existing RestoreStatus. Every
            // other caller of UpdateContextFromResponse resets the status to None.
            this.UpdateContextFromResponse(ctx with { DesignData = projectDesignData }, response, cancellationToken, ctx.RestoreStatus);
            LogPushResult(changes);
            logger.LogInformation($"Elteza design for connection {connectionId} updated to {projectDesignData}.");
        }
        catch (Exception ex) when (!cancellationToken.IsCancellationRequested)
        {
            logger.LogError($"Elteza design data update failed for connection {connectionId}", ex);
        }
    }

    public Task<EltezaAnchorResults?> UpdateAnchorLoadsAndGeometryAsync(
        Guid connectionId,
        EltezaDesignSpec spec,
        IReadOnlyList<EltezaLoadCombination> loadCombinations,
        IReadOnlyDictionary<EltezaPropertyKey, object> geometryUpdates,
        CancellationToken cancellationToken = default)
        => this.RunAndNotifyAsync(
            connectionId,
            token => this.UpdateAnchorLoadsAndGeometryCoreAsync(connectionId, spec, loadCombinations, geometryUpdates, token),
            cancellationToken);

    private async Task<EltezaAnchorResults?> UpdateAnchorLoadsAndGeometryCoreAsync(
        Guid connectionId,
        EltezaDesignSpec spec,
        IReadOnlyList<EltezaLoadCombination> loadCombinations,
        IReadOnlyDictionary<EltezaPropertyKey, object> geometryUpdates,
        CancellationToken cancellationToken)
    {
        // The design is restored from the spec first, even when loadCombinations is empty.
        await this.EnsureDesignAsync(connectionId, spec, cancellationToken).ConfigureAwait(false);
        if (!this.IsEnabled() || loadCombinations.Count == 0)
        {
            return null;
        }

        EltezaDesignContext? ctx = this.store.GetContext(connectionId);
        if (ctx is null)
        {
            return null;
        }

        // The load-combination update goes first and geometry updates follow. Embedment depth
        // entries among the geometry may then be dropped by NormalizeEmbedmentDepthUpdates.
        List<UiPropertyUpdateDto> changes = new() { EltezaLoadsMapper.BuildLoadCombinationsUpdate(loadCombinations) };
        changes.AddRange(geometryUpdates.Select(update => new UiPropertyUpdateDto
        {
            Key = update.Key.ToString(),
            Value = update.Value,
        }));

        CalculateResponseDto response = await this.RecalculateAsync(ctx, changes, cancellationToken).ConfigureAwait(false);
        EltezaDesignContext updated = this.UpdateContextFromResponse(ctx, response, cancellationToken);
        // Failure modes come straight from the response. Scope checks and restore status come from
        // the context that was just stored.
        return EltezaAnchorResultsMapper.Build(response.ToFailureModes(), updated.EffectiveScopeChecks(), updated.RestoreStatus);
    }

    /// <summary>
    /// Not queued, so it can read the design as it was before a queued recalculation in flight has
    /// stored its result.
    /// </summary>
    public EltezaAnchorResults? GetAnchorResults(Guid connectionId)
    {
        // Returns the results cached from the last calculation without calling Elteza.
        if (!this.IsEnabled() || this.store.GetContext(connectionId) is not { } ctx)
        {
            return null;
        }

        return EltezaAnchorResultsMapper.Build(ctx.LastFailureModes, ctx.EffectiveScopeChecks(), ctx.RestoreStatus);
    }

    public EltezaEmbedmentDepthState? GetEmbedmentDepthState(Guid connectionId)
    {
        // Returns null when the integration is off, there is no stored design, or the design has
        // no properties.
        if (!this.IsEnabled() || this.store.GetContext(connectionId)?.Properties is not { } properties)
        {
            return null;
        }

        string variableId = EltezaPropertyKey.AnchorLayout_EmbedmentDepthVariable.ToString();
        UiPropertyDto? variable = properties.FirstOrDefault(p => p.Id == variableId);
        // The variable depth is editable only when its property exists, is editable and is
        // visible. A missing property gives false.
        return new EltezaEmbedmentDepthState
        {
            IsVariableEditable = variable is { Editable: true, Hidden: false },
            FixedOptions = this.ResolveFixedDepthOptions(properties),
        };
    }

    /// <summary>
    /// Not queued. It uses the stored project design and anchor data as they are, without
    /// recalculating.
    /// </summary>
    public async Task<EltezaReportSections?> GenerateReportAsync(
        Guid connectionId,
        System.Globalization.CultureInfo cultureInfo,
        EltezaReportType reportType,
        CancellationToken cancellationToken = default)
    {
        if (!this.IsEnabled() || this.store.GetContext(connectionId) is not { } ctx)
        {
            return null;
        }

        var request = new GenerateReportRequestDto
        {
            ProjectDesign = ctx.ProjectDesign,
            Language = ToEltezaCultureInfo(cultureInfo).Name,
            ReportType = (int)reportType,
            AnchorData = ctx.AnchorData,
        };
        GenerateReportResponseDto response = await this.eltezaApi
            .GenerateReportSectionsAsync(request, cancellationToken)
            .ConfigureAwait(false);
        return response.ReportSections.ToReportSections();
    }

    /// <summary>
    /// Converts the stored project design to XML through Elteza. It returns null when the
    /// integration is off or the connection has no design.
    /// </summary>
    public async Task<string?> GetProjectDesignXmlAsync(
        Guid connectionId,
        CancellationToken cancellationToken = default)
    {
        if (!this.IsEnabled() || this.store.GetContext(connectionId) is not { } ctx)
        {
            return null;
        }

        return await this.eltezaApi
            .ConvertToXmlAsync(ctx.ProjectDesign, cancellationToken)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Returns the strategy's code list filtered to the values the design's property offers. It
    /// creates the design if none matches designData.
    /// </summary>
    private async Task<IReadOnlyList<EltezaNamedId>> GetItemsAsync(
        Guid connectionId,
        DesignData designData,
        IEltezaPropertyStrategy strategy,
        CancellationToken cancellationToken)
    {
        if (!this.IsEnabled())
        {
            return Array.Empty<EltezaNamedId>();
        }

        EltezaDesignContext ctx = await this.GetOrCreateContextAsync(connectionId, designData, cancellationToken).ConfigureAwait(false);
        DesignCodeListsResponseDto codeLists = await this.GetOrCreateDesignCodeListsAsync(ctx, cancellationToken).ConfigureAwait(false);
        // new(0) is an empty list, so a design without properties finds no property and yields an
        // empty result.
        SingleUiPropertyDto? property = (ctx.Properties ?? new(0)).FindProperty(strategy.Key);
        if (property is null)
        {
            return Array.Empty<EltezaNamedId>();
        }

        return strategy
            .SelectCodeList(codeLists)
            .Where(x => IsOffered(property, x.Id))
            .Select(EltezaDtoMapper.ToDomain)
            .ToList();
    }

    /// <summary>
    /// Selects one value and builds the result from the recalculated anchor data without a further
    /// calculate call.
    /// </summary>
    private async Task<EltezaDesignResult> SelectItemAsync(
        Guid connectionId,
        DesignData designData,
        int propertyValue,
        IEltezaPropertyStrategy strategy,
        CancellationToken cancellationToken)
    {
        EltezaDesignContext ctx = await this.GetOrCreateContextAsync(connectionId, designData, cancellationToken).ConfigureAwait(false);
        EltezaDesignContext updated = await this.SelectOnDesignAsync(ctx, propertyValue, strategy, cancellationToken).ConfigureAwait(false);
        return await this.ToDesignResultAsync(updated, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Throws when the property is missing or the value is not offered. Otherwise it sends a single
    /// update keyed by the property's own id and stores the recalculated context.
    /// </summary>
    private async Task<EltezaDesignContext> SelectOnDesignAsync(
        EltezaDesignContext ctx,
        int propertyValue,
        IEltezaPropertyStrategy strategy,
        CancellationToken cancellationToken)
    {
        SingleUiPropertyDto property = (ctx.Properties ?? new(0)).FindProperty(strategy.Key)
            ?? throw new InvalidOperationException($"UI property '{strategy.Key}' not found in design properties.");

        // Elteza offers a different set of values per design; a value outside it is rejected here.
        if (!IsOffered(property, propertyValue))
        {
            throw new InvalidOperationException($"Elteza does not offer {strategy.Key} = {propertyValue} for the current design.");
        }

        List<UiPropertyUpdateDto> changes =
        [
            new()
            {
                Key = property.Id,
                Value = propertyValue,
            }
        ];
        var response = await this.RecalculateAsync(ctx, changes, cancellationToken).ConfigureAwait(false);
        return this.UpdateContextFromResponse(ctx, response, cancellationToken);
    }

    /// <summary>
    /// A null AllowedValues means every value is offered. For example, null allows 7, while [2, 5]
    /// allows 5 but not 7.
    /// </summary>
    private static bool IsOffered(SingleUiPropertyDto property, int value)
        => property.AllowedValues is null || property.AllowedValues.Contains(value);

    /// <summary>
    /// Builds the result from the anchor data already in the context, with no Elteza calculation.
    /// The design code lists are loaded only to name the anchor.
    /// </summary>
    private async Task<EltezaDesignResult> ToDesignResultAsync(EltezaDesignContext ctx, CancellationToken cancellationToken)
    {
        List<UiPropertyDto> properties = ctx.Properties ?? new List<UiPropertyDto>();
        DesignCodeListsResponseDto codeLists = await this.GetOrCreateDesignCodeListsAsync(ctx, cancellationToken).ConfigureAwait(false);
        EltezaDesignResult result = ctx.AnchorData.ToDesignResult(properties);
        return this.WithAnchorName(result, properties, codeLists);
    }

    private async Task<EltezaDesignResult> CalculateDesignResultAsync(EltezaDesignContext ctx, CancellationToken cancellationToken)
    {
        var response = await this.CalculateDesignAsync(ctx, cancellationToken).ConfigureAwait(false);
        // The calculated anchor data is used only for the returned result and is not written back
        // to the store.
        return await this.ToDesignResultAsync(ctx with { AnchorData = response.AnchorData }, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Sends the stored project design and anchor data unchanged, with no property updates.
    /// </summary>
    private Task<CalculateResponseDto> CalculateDesignAsync(
        EltezaDesignContext ctx,
        CancellationToken cancellationToken)
    {
        var request = new CalculateRequestDto
        {
            ProjectDesign = ctx.ProjectDesign,
            AnchorData = ctx.AnchorData,
        };
        return this.eltezaApi.CalculateAsync(request, cancellationToken);
    }

    /// <summary>Adds the resolved anchor name to the design summary.</summary>
    private EltezaDesignResult WithAnchorName(EltezaDesignResult result, IReadOnlyList<UiPropertyDto> properties, DesignCodeListsResponseDto designCodeLists)
    {
        // The name is resolved from the selected type and size properties against the design code
        // lists.
        string? name = EltezaSelectionMapper.ResolveAnchorName(properties, designCodeLists, this.anchorTypeStrategy, this.anchorSizeStrategy);
        return result with { Anchor = result.Anchor with { Name = name } };
    }

    /// <summary>
    /// Returns the current design for the connection if it matches the requested
    /// designData, otherwise creates a new design at Elteza and stores the result.
    /// </summary>
    private async Task<EltezaDesignContext> GetOrCreateContextAsync(
        Guid connectionId,
        DesignData designData,
        CancellationToken cancellationToken)
    {
        // A stored design is reused only when it matches designData. Otherwise a new design is
        // created at Elteza and stored under the connection id.
        EltezaDesignContext? cached = this.store.GetValidContext(connectionId, designData, cancellationToken);
        // Any design the store reports as valid for designData is returned as is, with no Elteza
        // call.
        if (cached is not null)
        {
            return cached;
        }

        NewDesignRequestDto request = designData.ToNewDesignRequestDto();
        NewDesignResponseDto response = await this.eltezaApi
            .CreateNewProjectDesignAsync(request, cancellationToken)
            .ConfigureAwait(false);
        // HasCompleteAnchorData is not set here, so ApplyAnchorSelectionCoreAsync calculates
        // before building a result from a design just created.
        EltezaDesignContext created = new(connectionId, designData)
        {
            ProjectDesign = response.ProjectDesign,
            AnchorData = response.AnchorData,
            Properties = response.Properties,
        };
        logger.LogInformation($"Elteza design created for connection {connectionId} with {designData}.");
        // Storing the new design changes the store's reference, so a surrounding RunAndNotifyAsync
        // raises DesignChanged.
        this.store.AddContext(created, cancellationToken);
        return created;
    }

    /// <summary>
    /// Returns the design code lists from the store, fetching and storing them for the provided
    /// context when the store has none.
    /// </summary>
    private async Task<DesignCodeListsResponseDto> GetOrCreateDesignCodeListsAsync(
        EltezaDesignContext ctx,
        CancellationToken cancellationToken)
    {
        // Design code lists are held once in the store, not per connection. Whichever design
        // fetched them first supplies them to all connections.
        if (this.store.GetCodeLists() is { } codeLists)
        {
            return codeLists;
        }

        codeLists = await this.eltezaApi
            .GetDesignCodeListsAsync(ctx.ProjectDesign, cancellationToken)
            .ConfigureAwait(false);
        // They are stored together with the design data they were fetched for.
        this.store.StoreCodeLists(ctx.DesignData, codeLists, cancellationToken);
        // The store is read again and its copy is preferred, falling back to the fetched lists
        // when the store kept none.
        return this.store.GetCodeLists() ?? codeLists;
    }

    /// <summary>
    /// Applies a Elteza calculate response onto the cached design context: replaces project
    /// design and anchor data, refreshes failure modes, and persists the new record.
    /// Returns the updated context.
    /// </summary>
    private EltezaDesignContext UpdateContextFromResponse(
        EltezaDesignContext ctx,
        CalculateResponseDto response,
        CancellationToken cancellationToken,
        EltezaRestoreStatus restoreStatus = EltezaRestoreStatus.None)
    {
        // Every response field is copied, and HasCompleteAnchorData becomes true, so later
        // ApplyAnchorSelection calls skip the extra calculate. The default restoreStatus of None
        // means a successful recalculation clears an earlier failed restore.
        EltezaDesignContext updated = ctx with
        {
            ProjectDesign = response.ProjectDesign,
            AnchorData = response.AnchorData,
            HasCompleteAnchorData = true,
            Properties = response.Properties,
            LastFailureModes = response.ToFailureModes(),
            LastScopeChecks = response.ToScopeChecks(),
            RestoreStatus = restoreStatus,
        };
        this.store.AddContext(updated, cancellationToken);
        return updated;
    }

    /// <summary>
    /// Queues the operation per connectionId so a slow Elteza call on one connection does not block
    /// other connections and calls for the same connection run one at a time. When the operation
    /// stored a design that differs from the one it started with, <see cref="DesignChanged"/>
    /// fires once afterwards.
    /// </summary>
    private async Task<T> RunAndNotifyAsync<T>(
        Guid connectionId,
        Func<CancellationToken, Task<T>> operation,
        CancellationToken cancellationToken)
    {
        // designStored is set in the inner finally, so a throwing or cancelled operation that had
        // already stored a design still triggers DesignChanged. The event fires from the outer
        // finally, after the queued work has finished.
        bool designStored = false;
        try
        {
            return await this.queue.RunExclusiveAsync(
                connectionId,
                async token =>
                {
                    // The comparison is by reference. Any new record counts as a change, even with
                    // identical values, and so does a removal while the operation runs.
                    EltezaDesignContext? before = this.store.GetContext(connectionId);
                    try
                    {
                        // Project design data is applied before the operation, so the operation
                        // sees a design matching the current project data.
                        await this.ApplyProjectDesignDataAsync(connectionId, token).ConfigureAwait(false);
                        T result = await operation(token).ConfigureAwait(false);
                        // Code lists are loaded after the operation, which may have just created
                        // the first design. Errors here are logged, so they do not replace the
                        // operation's result.
                        await this.EnsureCodeListsAsync(connectionId, token).ConfigureAwait(false);
                        return result;
                    }
                    finally
                    {
                        designStored = !ReferenceEquals(this.store.GetContext(connectionId), before);
                    }
                },
                cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            if (designStored)
            {
                this.RaiseDesignChanged(connectionId);
            }
        }
    }

    /// <summary>Fetches the code lists when the store has none yet; failures are logged and swallowed.</summary>
    private async Task EnsureCodeListsAsync(Guid connectionId, CancellationToken cancellationToken)
    {
        // Nothing is fetched when the integration is off, when the store already has code lists,
        // or when the connection has no design to fetch them for.
        if (!this.IsEnabled() || this.store.GetCodeLists() is not null || this.store.GetContext(connectionId) is not { } ctx)
        {
            return;
        }

        try
        {
            await this.GetOrCreateDesignCodeListsAsync(ctx, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex) when (!cancellationToken.IsCancellationRequested)
        {
            logger.LogError($"Elteza code lists could not be loaded for connection {connectionId}", ex);
        }
    }

    /// <summary>Notifies observers that the connection's Elteza design changed. A failing
    /// handler is logged and swallowed.</summary>
    private void RaiseDesignChanged(Guid connectionId)
    {
        try
        {
            // Handlers run on whichever thread finished the queued call. One failing handler stops
            // the remaining subscribers of this invocation.
            this.DesignChanged?.Invoke(connectionId);
        }
        catch (Exception ex)
        {
            logger.LogError($"Elteza DesignChanged handler failed for connection {connectionId}", ex);
        }
    }

    private Task<CalculateResponseDto> RecalculateAsync(
        EltezaDesignContext ctx,
        List<UiPropertyUpdateDto> changes,
        CancellationToken cancellationToken)
    {
        // This changes the caller's list in place, so callers that log changes afterwards log what
        // was sent.
        this.NormalizeEmbedmentDepthUpdates(ctx, changes);

        UpdateAndCalculateRequestDto request = new()
        {
            ProjectDesign = ctx.ProjectDesign,
            UpdateUiProperties = changes,
            AnchorData = ctx.AnchorData,
        };
        return this.eltezaApi.UpdateAndCalculateAsync(request, cancellationToken);
    }

    /// <summary>
    /// A fixed depth the current anchor offers wins over variable depth and optimization updates,
    /// which are dropped; a fixed depth the current anchor does not offer is dropped instead, so the
    /// variable depth is sent.
    /// </summary>
    private void NormalizeEmbedmentDepthUpdates(EltezaDesignContext ctx, List<UiPropertyUpdateDto> changes)
    {
        // Only the first FixedMultiple entry is examined.
        UiPropertyUpdateDto? fixedMultiple = changes.FirstOrDefault(change =>
            change.Key == EltezaPropertyKey.AnchorLayout_EmbedmentDepthFixedMultiple.ToString());
        if (fixedMultiple is null)
        {
            return;
        }

        SingleUiPropertyDto? fixedMultipleProperty = (ctx.Properties ?? new(0))
            .FindProperty(this.embedmentDepthFixedMultipleStrategy.Key);
        // The value must be an int found in the visible property's AllowedValues. With
        // AllowedValues [1, 3], FixedMultiple=3 is kept and the Variable and OptimizationType
        // entries are removed. FixedMultiple=2, a hidden property, or a non-int value instead
        // removes FixedMultiple, and the variable depth goes through.
        bool offeredNow = fixedMultipleProperty is
        {
            Hidden: false,
            AllowedValues: not null,
        } && fixedMultiple.Value is int fixedMultipleId
            && fixedMultipleProperty.AllowedValues.Contains(fixedMultipleId);
        if (offeredNow)
        {
            changes.RemoveAll(change =>
                change.Key == EltezaPropertyKey.AnchorLayout_EmbedmentDepthVariable.ToString() ||
                change.Key == EltezaPropertyKey.AnchorLayout_EmbedmentDepthOptimizationType.ToString());
            return;
        }

        logger.LogInformation($"Elteza embedment: dropping stale FixedMultiple={fixedMultiple.Value} for connection {ctx.ConnectionId} (not offered by the current anchor); sending variable depth.");
        changes.Remove(fixedMultiple);
    }

    private static void LogPushResult(IReadOnlyList<UiPropertyUpdateDto> changes)
    {
        // Each change is logged as Key=Value, separated by commas.
        string sent = string.Join(", ", changes.Select(change => change.Key + "=" + FormatValue(change.Value)));
        logger.LogInformation("Elteza UpdateAndCalculate sent: " + sent);
    }

    /// <summary>Formats a change value, joining collections (e.g. load combinations) instead of printing their type name.</summary>
    private static string FormatValue(object? value)
    {
        // Strings are enumerable but are printed whole. A null value prints as an empty string.
        if (value is not IEnumerable enumerable || value is string)
        {
            return $"{value}";
        }

        // Elements are joined with their own ToString, so a nested collection still prints its
        // type name.
        return "[" + string.Join(", ", enumerable.Cast<object?>()) + "]";
    }

    private Task EnsureDesignAsync(
        Guid connectionId,
        EltezaDesignSpec spec,
        CancellationToken cancellationToken = default)
    {
        // An incomplete spec restores nothing. The caller then works with whatever design is
        // already stored, if any.
        if (!this.IsEnabled() || !spec.IsComplete)
        {
            return Task.CompletedTask;
        }

        EltezaDesignContext? ctx = this.store.GetContext(connectionId);
        // A stored design counts as restored when its family, type and size ids equal the spec's.
        // Its design data is not compared here.
        return ctx is not null &&
               this.HasAnchorSelected(ctx, spec)
            ? Task.CompletedTask
            : this.MaterializeDesignAsync(connectionId, spec, cancellationToken);
    }

    /// <summary>
    /// Recreates (or reuses) the connection's design for the spec's design data and runs the saved
    /// family, type and size selection on it. If this fails the restore is marked as failed.
    /// </summary>
    private async Task MaterializeDesignAsync(Guid connectionId, EltezaDesignSpec spec, CancellationToken cancellationToken)
    {
        // GetOrCreateContextAsync reuses a valid stored design or creates a new one for the spec's
        // design data.
        try
        {
            EltezaDesignContext ctx = await this.GetOrCreateContextAsync(connectionId, spec.DesignData, cancellationToken).ConfigureAwait(false);
            await this.EnsureAnchorSelectionAsync(ctx, spec, cancellationToken).ConfigureAwait(false);
        }
        catch
        {
            // The bare catch also marks cancellations as failed restores. The exception is
            // rethrown, so the queued caller still sees it.
            this.store.MarkRestoreFailed(connectionId);
            throw;
        }
    }

    /// <summary>
    /// Walks the saved family, type, size path against the design's current anchor and
    /// recalculates only for the steps that drift. When nothing drifts this makes no Elteza call.
    /// </summary>
    private async Task<EltezaDesignContext> EnsureAnchorSelectionAsync(
        EltezaDesignContext ctx,
        EltezaDesignSpec spec,
        CancellationToken cancellationToken)
    {
        // A difference at one level forces every level below it to be selected again. For example,
        // if the family matches and the type differs, two calls are made, for type and then size.
        // If nothing differs, none are made.
        bool familyDiffers = ReadSelectedId(ctx, this.anchorFamilyStrategy) != spec.FamilyId;
        bool typeDiffers = familyDiffers || ReadSelectedId(ctx, this.anchorTypeStrategy) != spec.TypeId;
        bool sizeDiffers = typeDiffers || ReadSelectedId(ctx, this.anchorSizeStrategy) != spec.SizeId;

        if (familyDiffers)
        {
            // Each select stores and returns a new context. The next level reads the properties
            // recalculated by the previous one.
            ctx = await this.SelectOnDesignAsync(ctx, spec.FamilyId, this.anchorFamilyStrategy, cancellationToken).ConfigureAwait(false);
        }

        if (typeDiffers)
        {
            ctx = await this.SelectOnDesignAsync(ctx, spec.TypeId, this.anchorTypeStrategy, cancellationToken).ConfigureAwait(false);
        }

        if (sizeDiffers)
        {
            ctx = await this.SelectOnDesignAsync(ctx, spec.SizeId, this.anchorSizeStrategy, cancellationToken).ConfigureAwait(false);
        }

        return ctx;
    }

    /// <summary>
    /// Gives the same answer as the sizeDiffers cascade being false. A missing property reads as 0,
    /// so a spec id of 0 matches an absent property.
    /// </summary>
    private bool HasAnchorSelected(EltezaDesignContext ctx, EltezaDesignSpec spec)
        => ReadSelectedId(ctx, this.anchorFamilyStrategy) == spec.FamilyId
           && ReadSelectedId(ctx, this.anchorTypeStrategy) == spec.TypeId
           && ReadSelectedId(ctx, this.anchorSizeStrategy) == spec.SizeId;

    /// <summary>Current Elteza value for the strategy's UI property, or 0 when absent.</summary>
    private static int ReadSelectedId(EltezaDesignContext ctx, IEltezaPropertyStrategy strategy)
        => (ctx.Properties ?? new(0)).FindProperty(strategy.Key)?.Value ?? 0;

    /// <summary>
    /// Depth code-list entries the user can pick, with their depth parsed from the display name
    /// ("200" maps to 0.200 m). Empty when fixed depth is not offered for this anchor.
    /// </summary>
    private IReadOnlyList<EltezaEmbedmentDepthOption> ResolveFixedDepthOptions(IReadOnlyList<UiPropertyDto> properties)
    {
        // Uses the shared design code lists in the store. Before they are loaded, the options are
        // empty even when fixed depth is offered.
        SingleUiPropertyDto? fixedMultiple = properties.FindProperty(this.embedmentDepthFixedMultipleStrategy.Key);
        if (fixedMultiple is not { Hidden: false, AllowedValues: not null }
            || this.store.GetCodeLists() is not { } codeLists)
        {
            return Array.Empty<EltezaEmbedmentDepthOption>();
        }

        // Keeps only the entries whose ids the visible property allows. Each depth is parsed from
        // the entry's name, so a name of "250" gives 0.25 m.
        return this.embedmentDepthFixedMultipleStrategy
            .SelectCodeList(codeLists)
            .Where(x => fixedMultiple.AllowedValues.Contains(x.Id))
            .Select(EltezaDtoMapper.ToDomain)
            .Select(named => new EltezaEmbedmentDepthOption(named.Id, named.Name, ParseDepthMeters(named.Name)))
            .ToList();
    }

    /// <summary>Depth entries carry their label in mm ("200"); returns the depth in metres, or 0 when the label is not a number.</summary>
    private static double ParseDepthMeters(string name)
        => double.TryParse(name, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double millimetres)
            ? millimetres / 1000d
            : 0d;

    /// <summary>The code lists held for one culture.</summary>
    private sealed record CachedCodeLists(System.Globalization.CultureInfo CultureInfo, EltezaCodeLists CodeLists);

    private static System.Globalization.CultureInfo ToEltezaCultureInfo(System.Globalization.CultureInfo cultureInfo)
    {
        // Only the exact name "en" is mapped to "en-US". Other cultures, such as "en-GB" or "de",
        // are passed through unchanged.
        return cultureInfo.Name == "en"
            ? System.Globalization.CultureInfo.GetCultureInfo("en-US")
            : cultureInfo;
    }
}
