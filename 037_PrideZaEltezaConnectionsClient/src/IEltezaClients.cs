namespace PrideZa.Elteza.ConnectionsClient;

using System.Text.Json;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.SolutionRepository.Models;

/// <summary>The design routes of the Elteza service.</summary>
internal interface IEltezaApiClient
{
    Task<NewDesignResponseDto> CreateNewProjectDesignAsync(NewDesignRequestDto request, CancellationToken cancellationToken = default);

    Task<DesignCodeListsResponseDto> GetDesignCodeListsAsync(JsonElement projectDesign, CancellationToken cancellationToken = default);

    Task<CalculateResponseDto> CalculateAsync(CalculateRequestDto dto, CancellationToken cancellationToken = default);

    Task<CalculateResponseDto> UpdateAndCalculateAsync(UpdateAndCalculateRequestDto dto, CancellationToken cancellationToken = default);

    Task<GenerateReportResponseDto> GenerateReportSectionsAsync(GenerateReportRequestDto request, CancellationToken cancellationToken = default);

    Task<string> ConvertToXmlAsync(JsonElement projectDesign, CancellationToken cancellationToken = default);
}

/// <summary>The code-lists route of the Elteza service, which needs no design.</summary>
internal interface IEltezaAnonymousApiClient
{
    Task<CodeListsResponseDto> GetCodeListsAsync(CancellationToken cancellationToken = default);
}

/// <summary>The designs of the connections and the project's design data and code lists.</summary>
internal interface IEltezaDesignStore
{
    EltezaDesignContext? GetValidContext(Guid connectionId, DesignData designData, CancellationToken cancellationToken);

    EltezaDesignContext? GetContext(Guid connectionId);

    void AddContext(EltezaDesignContext context, CancellationToken cancellationToken);

    void MarkRestoreFailed(Guid connectionId);

    DesignData? GetProjectDesignData();

    (bool WasCompatible, IReadOnlyList<Guid> InvalidatedConnectionIds) ChangeProjectDesignData(DesignData designData);

    void RemoveContext(Guid connectionId);

    void Clear();

    DesignCodeListsResponseDto? GetCodeLists();

    void StoreCodeLists(DesignData fetchedFor, DesignCodeListsResponseDto codeLists, CancellationToken cancellationToken);
}

/// <summary>The addresses of the Elteza service.</summary>
internal static class EltezaUrlConstants
{
    /// <summary>The anonymous gateway of the service at <paramref name="baseUrl"/>: its origin followed by "anonymous/".</summary>
    public static string Anonymous(string baseUrl)
        => new Uri(new Uri(baseUrl), "/anonymous/").ToString();
}
