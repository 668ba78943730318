namespace PrideZa.ZennefenGrpcLink.Importers;

using System.ComponentModel;
using SyneLin.OpenModel.Loading;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;

/// <summary>
/// Imports loading from Zennefen RFEM model.
/// </summary>
internal class ResultCombinationImporter : StringIdentifierImporter<IIdeaLoadCase>
{
	private readonly IIdeaLogger _logger = Logger.Get("importers.resultcombinationimporter");

	/// <summary>
	/// Creates a result combination.
	/// </summary>
	public override IIdeaLoadCase Create(string id)
	{
		// The case is keyed by a ResultCombination LoadIdentifier, the kind LoadImporter routes
		// here. It is put into the "ungrouped" load group so that it always has a group.
		_logger.LogDebug("Creating result combination with id '{resultCombiId}'", id);

		// Zennefen does not export RC-s through API. In the target application, it is impossible to delete a load case and substitute it with load group, therefore
		// empty load case is created.
		IdeaLoadCase resultCombi = new(new LoadIdentifier(id, LoadCaseIdentifierType.ResultCombination))
		{
			Name = id,
			Description = id,
			LoadType = LoadCaseType.NONE,
			Type = LoadCaseSubType.SELF_WEIGHT,
			LoadGroup = Get<IIdeaLoadGroup>("ungrouped"),
		};

		return resultCombi;
	}
}
