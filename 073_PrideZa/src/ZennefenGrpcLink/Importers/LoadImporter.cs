namespace PrideZa.ZennefenGrpcLink.Importers;

using System.Diagnostics.CodeAnalysis;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;

/// <summary>
/// Imports loading from Zennefen RFEM model.
/// </summary>
internal class LoadImporter : AbstractImporter<IIdeaLoadCase>
{
	private static readonly IIdeaLogger _logger = Logger.Get("importers.loadimporter");
	private readonly LoadCaseImporter _loadCaseImporter;
	private readonly LoadCombinationImporter _loadCombinationImporter;
	private readonly ResultCombinationImporter _resultCombinationImporter;

	/// <summary>
	/// The three importers are the targets that Create dispatches to according to the load case
	/// type.
	/// </summary>
	public LoadImporter(LoadCaseImporter loadCaseImporter, LoadCombinationImporter loadCombinationImporter, ResultCombinationImporter resultCombinationImporter)
	{
		this._loadCaseImporter = loadCaseImporter;
		this._loadCombinationImporter = loadCombinationImporter;
		this._resultCombinationImporter = resultCombinationImporter;
	}

	/// <summary>
	/// Returns the string id of the object created for the given load identifier. Plain load cases resolve
	/// through the identifier of the load case importer, all other types use the load identifier itself.
	/// </summary>
	public static string ObjectIdOf(LoadIdentifier load) =>
		load.LoadCaseType == LoadCaseIdentifierType.LoadCase
			? LoadCaseImporter.IdentifierOf(load.Id).GetStringId()
			: load.GetStringId();

	/// <inheritdoc/>
	public override IIdeaLoadCase? Create(Identifier<IIdeaLoadCase> identifier)
	{
		// Only a LoadIdentifier carries the load case type needed for dispatch. Any other
		// identifier yields null instead of throwing.
		if (identifier is not LoadIdentifier loadIdentifier)
		{
			_logger.LogInformation("Unexpected identifier type '{IdentifierType}' for load case, returning null", identifier.GetType().Name);
			return null;
		}

		// Every type other than LoadCase and LoadCombination goes to the result combination
		// importer, so a new identifier type would silently become an empty result combination.
		IIdeaLoadCase? loadCase = loadIdentifier.LoadCaseType switch
		{
			LoadCaseIdentifierType.LoadCase => _loadCaseImporter.Create(loadIdentifier.Id),
			LoadCaseIdentifierType.LoadCombination => _loadCombinationImporter.Create(loadIdentifier.Id),
			_ => _resultCombinationImporter.Create(loadIdentifier.Id),
		};

		return loadCase;
	}
}
