using System.Collections.Generic;
using System.Threading.Tasks;
using MidasNX.Contracts.Models;

namespace MidasNX.Contracts.Interfaces
{
    /// <summary>
    /// Client of the local web API of a running Midas NX application (Civil NX or Gen NX).
    /// Every call throws <see cref="System.Net.Http.HttpRequestException"/> when the API answers with
    /// an error status, except <see cref="GetForceAsync"/>, which then gives an empty table.
    /// </summary>
    public interface IMidasNXHttpClient
    {
        /// <summary>Path prefix of the product, "civil" or "gen".</summary>
        string Product { get; }

        Task<MidasNxUnitResponse> GetUnitAsync();

        Task<SelectResponseObject> GetSelectionAsync();

        Task<Dictionary<string, NodeCoordinates>> GetNodesAsync();

        Task<NodeCoordinates> GetNodeAsync(string nodeId);

        Task<Dictionary<string, Element>> GetElementsAsync();

        Task<Element> GetElementAsync(string elementId);

        Task<Dictionary<string, Material>> GetMaterialsAsync();

        Task<Material> GetMaterialAsync(string materialId);

        Task<Dictionary<string, Section>> GetSectionsAsync();

        Task<Section> GetSectionAsync(string sectionId);

        Task<Dictionary<string, CombinationDetail>> GetGeneralCombinationsAsync();

        Task<Dictionary<string, CombinationDetail>> GetSteelCombinationsAsync();

        Task<CombinationDetail> GetGeneralCombinationAsync(string combinationId);

        Task<CombinationDetail> GetSteelCombinationAsync(string combinationId);

        Task<Dictionary<string, StaticLoadCase>> GetStaticLoadCasesAsync();

        Task<StaticLoadCase> GetStaticLoadCaseAsync(string staticLoadCaseId);

        Task<ForceOverView> GetForceAsync(ForceRequest request);

        /// <summary>Throws HttpRequestException when Midas NX is not running or the key is refused.</summary>
        Task CheckApiAvailabilityAsync();

        Task<OpenProjectResponse> OpenProjectAsync(OpenProjectRequest openProjectRequest);
    }
}
