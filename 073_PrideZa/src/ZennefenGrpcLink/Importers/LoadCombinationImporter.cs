/*
 * Imports a load combination from the Zennefen cache as a load case of design type, named "CO"
 * plus its number and placed in the load group fetched under "ungrouped". Ids that are not in the
 * cache are logged and give null, so the combination is skipped rather than failing the import.
 */
using Zennefen.Api.Rfem.Loading;
using SyneLin.OpenModel.Loading;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using LoadCaseType = SyneLin.OpenModel.Loading.LoadCaseType;

namespace PrideZa.ZennefenGrpcLink.Importers;

internal class LoadCombinationImporter : StringIdentifierImporter<IIdeaLoadCase>
{
    private readonly IZennefenCache _zennefenCache;

    private readonly IIdeaLogger _logger = Logger.Get("importers.loadcombinationimporter");

    public LoadCombinationImporter(IZennefenCache zennefenCache)
    {
        _zennefenCache = zennefenCache;
    }

    public override IIdeaLoadCase? Create(string id)
    {
        _logger.LogDebug("Creating load combi with id '{loadCombiId}'", id);

        // The string id must hold a whole number, or int.Parse throws before the cache is asked.
        var loadCombination = _zennefenCache.GetLoadCombination(int.Parse(id));

        if (loadCombination == null)
        {
            _logger.LogInformation("Load combination {LoadCombiId} not found in cache, skipping",
                id);
            return null;
        }

        IIdeaLoadCase ideaLoadCase = new IdeaLoadCase(
            new LoadIdentifier(id, LoadCaseIdentifierType.LoadCombination))
        {
            Name = "CO" + id,
            Description = loadCombination.Name,
            LoadType = LoadCaseType.typeDesign,
            Type = LoadCaseSubType.subtypePermanentSelfWeight,
            LoadGroup = Get<IIdeaLoadGroup>("ungrouped"),
        };

        return ideaLoadCase;
    }
}
