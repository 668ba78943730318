using PrideZa.Elteza.ConnectionsClient.Models;

namespace PrideZa.Elteza.ConnectionsClient.AnchorFilters;

/// <summary>Where the catalogue's anchor filter groups of a region come from.</summary>
public interface IEltezaAnchorFilterSource
{
    Task<IReadOnlyList<EltezaAnchorFilterGroup>> GetFilterGroupsAsync(int regionId, CancellationToken cancellationToken = default);
}

/// <summary>
/// The Elteza service has no route for anchor filters, so no region offers filter groups and the
/// catalogue lists every anchor.
/// </summary>
internal sealed class FakeEltezaAnchorFilterSource : IEltezaAnchorFilterSource
{
    public Task<IReadOnlyList<EltezaAnchorFilterGroup>> GetFilterGroupsAsync(int regionId, CancellationToken cancellationToken = default)
        => Task.FromResult<IReadOnlyList<EltezaAnchorFilterGroup>>(Array.Empty<EltezaAnchorFilterGroup>());
}
