/*
 * Sends design operations to the Elteza API as JSON POSTs to relative endpoints on the injected
 * HttpClient. Typed endpoints go through PostAsync, which serializes the request, lets the shared
 * helper check the response, then deserializes the body with the same options. ConvertToXmlAsync
 * takes the same send-and-check path but returns the body as raw text.
 */
namespace PrideZa.Elteza.ConnectionsClient;

using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Elteza.ConnectionsClient.Dtos;

internal sealed class EltezaApiClient : IEltezaApiClient
{
    private const string ErrorLabel = "Elteza API";
    private readonly HttpClient httpClient;
    private readonly JsonSerializerOptions jsonOptions;

    public EltezaApiClient(HttpClient httpClient)
    {
        this.httpClient = httpClient;
        jsonOptions = EltezaJsonHttp.CreateOptions();
    }

    public Task<NewDesignResponseDto> CreateNewProjectDesignAsync(NewDesignRequestDto request, CancellationToken cancellationToken = default)
        => PostAsync<NewDesignRequestDto, NewDesignResponseDto>("new-design", request, cancellationToken);

    public Task<DesignCodeListsResponseDto> GetDesignCodeListsAsync(JsonElement projectDesign, CancellationToken cancellationToken = default)
        => PostAsync<object, DesignCodeListsResponseDto>("design-codelists", new { ProjectDesign = projectDesign }, cancellationToken);

    public Task<CalculateResponseDto> CalculateAsync(CalculateRequestDto dto, CancellationToken cancellationToken = default)
        => PostAsync<CalculateRequestDto, CalculateResponseDto>("calculate", dto, cancellationToken);

    public Task<CalculateResponseDto> UpdateAndCalculateAsync(UpdateAndCalculateRequestDto dto, CancellationToken cancellationToken = default)
        => PostAsync<UpdateAndCalculateRequestDto, CalculateResponseDto>("update-and-calculate", dto, cancellationToken);

    public Task<GenerateReportResponseDto> GenerateReportSectionsAsync(GenerateReportRequestDto request, CancellationToken cancellationToken = default)
        => PostAsync<GenerateReportRequestDto, GenerateReportResponseDto>("generate-report-sections", request, cancellationToken);

    public async Task<string> ConvertToXmlAsync(JsonElement projectDesign, CancellationToken cancellationToken = default)
    {
        using HttpResponseMessage response = await httpClient.PostAsJsonAsync("convert-to-xml", projectDesign, jsonOptions, cancellationToken).ConfigureAwait(false);
        // The check runs before the body is read, so the text is returned only if the check
        // completes normally.
        await EltezaJsonHttp.EnsureSuccessAsync(response, ErrorLabel, cancellationToken).ConfigureAwait(false);
        return await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// The using disposes the response only after the body has been read, for every typed endpoint.
    /// </summary>
    private async Task<TResponse> PostAsync<TRequest, TResponse>(string url, TRequest request, CancellationToken cancellationToken)
    {
        using HttpResponseMessage response = await httpClient.PostAsJsonAsync(url, request, jsonOptions, cancellationToken).ConfigureAwait(false);
        await EltezaJsonHttp.EnsureSuccessAsync(response, ErrorLabel, cancellationToken).ConfigureAwait(false);
        // ReadFromJsonAsync yields null for a JSON null body; that case becomes an
        // InvalidOperationException naming the endpoint instead of a null result.
        return await response.Content.ReadFromJsonAsync<TResponse>(jsonOptions, cancellationToken) ?? throw new InvalidOperationException($"Empty JSON body for {url}");
    }
}
