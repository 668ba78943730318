using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace TalvoNor.Identifiers;

/// <summary>What a loading with results in the Midas model is.</summary>
public enum LoadCaseIdentifierType
{
    /// <summary>A static load case (STLD).</summary>
    LoadCase,
    /// <summary>A combination whose results are an envelope.</summary>
    EnvelopeCombination,
    /// <summary>A combination that adds other combinations.</summary>
    CombinationInCombination,
}

/// <summary>Which combination table a combination is in.</summary>
public enum LoadCombiIdentifierType
{
    None,
    General,
    Steel,
}

/// <summary>
/// A loading of the Midas model by its id in its table and its kind, so static load case 1, general
/// combination 1 and steel combination 1 are told apart.
/// </summary>
public class LoadIdentifier : Identifier<IIdeaLoadCase>
{
    public LoadIdentifier(string id, LoadCaseIdentifierType loadCaseType, LoadCombiIdentifierType loadCombiType)
    {
        Id = id;
        LoadCaseType = loadCaseType;
        LoadCombiType = loadCombiType;
    }

    public string Id { get; }

    public LoadCaseIdentifierType LoadCaseType { get; }

    public LoadCombiIdentifierType LoadCombiType { get; }

    public override object GetId() => Id;

    public override string GetStringId() => StringIdOf($"{LoadCombiType}-{LoadCaseType}-{Id}");
}
