/*
 * Fetches the anonymous code lists with a single GET through the shared JSON helper, using the
 * injected HttpClient and serializer options built once per instance.
 */
namespace PrideZa.Elteza.ConnectionsClient;

using System.Threading;
using System.Threading.Tasks;
using PrideZa.Elteza.ConnectionsClient.Dtos;

internal sealed class EltezaAnonymousApiClient : IEltezaAnonymousApiClient
{
    private readonly System.Net.Http.HttpClient httpClient;
    private readonly System.Text.Json.JsonSerializerOptions jsonOptions;

    public EltezaAnonymousApiClient(System.Net.Http.HttpClient httpClient)
    {
        this.httpClient = httpClient;
        jsonOptions = EltezaJsonHttp.CreateOptions();
    }

    /// <summary>
    /// The path is relative, so it is resolved against the HttpClient's base address.
    /// </summary>
    public Task<CodeListsResponseDto> GetCodeListsAsync(CancellationToken cancellationToken = default)
        => EltezaJsonHttp.GetAsync<CodeListsResponseDto>(httpClient, "external/api/embercalculationintegration/codelists", jsonOptions, "Elteza anonymous API", cancellationToken);
}
