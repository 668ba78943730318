using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace PrideZa.ZennefenGrpcLink.Identifiers;

/// <summary>What a loading of the Zennefen model is.</summary>
public enum LoadCaseIdentifierType
{
	LoadCase,
	LoadCombination,
	ResultCombination,
}

/// <summary>
/// A loading of the Zennefen model by its number (its name for a result combination) and its kind, so
/// load case 3 and load combination 3 are told apart.
/// </summary>
public class LoadIdentifier : Identifier<IIdeaLoadCase>
{
	public LoadIdentifier(string id, LoadCaseIdentifierType loadCaseType)
	{
		Id = id;
		LoadCaseType = loadCaseType;
	}

	public string Id { get; }

	public LoadCaseIdentifierType LoadCaseType { get; }

	public override object GetId() => Id;

	public override string GetStringId() => StringIdOf($"{LoadCaseType}-{Id}");
}
