/*
 * Gates anonymous code-list retrieval on the app's capabilities. When the Elteza integration is
 * off, no request is made and null is returned; otherwise the DTO is fetched and mapped to the
 * domain model.
 */
namespace PrideZa.Elteza.ConnectionsClient;

using System.Threading;
using System.Threading.Tasks;
using PrideZa.Connections.AppProfile;
using PrideZa.Elteza.ConnectionsClient.Mappers;
using PrideZa.Elteza.ConnectionsClient.Models;

internal sealed class EltezaAnonymousService : IEltezaAnonymousService
{
    private readonly IConnectionAppCapabilities capabilities;
    private readonly IEltezaAnonymousApiClient eltezaApi;

    public EltezaAnonymousService(IConnectionAppCapabilities capabilities, IEltezaAnonymousApiClient eltezaApi)
    {
        this.capabilities = capabilities;
        this.eltezaApi = eltezaApi;
    }

    public bool IsEnabled() => capabilities.UsesEltezaIntegration;

    public async Task<EltezaCodeLists?> GetCodeListsAsync(CancellationToken cancellationToken = default)
    {
        // Callers must read null as "integration disabled", not as an empty list.
        if (!IsEnabled()) return null;
        var codeLists = await eltezaApi.GetCodeListsAsync(cancellationToken).ConfigureAwait(false);
        return EltezaDtoMapper.ToDomain(codeLists);
    }
}
