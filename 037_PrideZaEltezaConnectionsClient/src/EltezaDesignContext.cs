namespace PrideZa.Elteza.ConnectionsClient;

using System;
using System.Collections.Generic;
using System.Text.Json;
using PrideZa.ConnectionBasicTypes.Models;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.SolutionRepository.Models;

/// <summary>
/// State of one design, keyed by its connection id.
/// </summary>
internal sealed record EltezaDesignContext(Guid ConnectionId, DesignData DesignData)
{
    /// <summary>
    /// Left unset, this is a default JsonElement with ValueKind Undefined.
    /// </summary>
    public JsonElement ProjectDesign { get; init; }
    public AnchorDataDto? AnchorData { get; init; }
    public List<UiPropertyDto>? Properties { get; init; }
    public bool HasCompleteAnchorData { get; init; }
    public EltezaFailureModes? LastFailureModes { get; init; }
    /// <summary>
    /// Empty by default rather than null, so it can be enumerated without a check.
    /// </summary>
    public IReadOnlyList<EltezaScopeCheck> LastScopeChecks { get; init; } = Array.Empty<EltezaScopeCheck>();
    public EltezaRestoreStatus RestoreStatus { get; init; }

    /// <summary>
    /// The last scope checks, or none when the restore status is
    /// <see cref="EltezaRestoreStatus.ScopeOutside"/>.
    /// </summary>
    public IReadOnlyList<EltezaScopeCheck> EffectiveScopeChecks()
        => RestoreStatus == EltezaRestoreStatus.ScopeOutside ? Array.Empty<EltezaScopeCheck>() : LastScopeChecks;
}
