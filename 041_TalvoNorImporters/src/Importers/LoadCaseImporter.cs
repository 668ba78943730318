/*
 * Builds the load case that results refer to from a LoadIdentifier. A static load case is looked
 * up in the client's static table. A combination is looked up in the steel or the general table,
 * chosen by the identifier's combination type. Both paths return null when the id is not in the
 * table. The load group is requested through Get by a LoadGroupType name, which the load group
 * importer parses.
 */
using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using SyneLin.OpenModel.Loading;
using TalvoNor.Identifiers;

namespace TalvoNor.Importers;

/// <summary>
/// Imports the loadings the results are given for (<see cref="LoadIdentifier"/>): a static load case of
/// type "D" (dead load) is permanent, any other variable; a combination is a variable load case named
/// after it.
/// </summary>
internal class LoadCaseImporter(IMidasNXClient client) : AbstractImporter<IIdeaLoadCase>
{
    public override IIdeaLoadCase? Create(Identifier<IIdeaLoadCase> identifier)
    {
        // Throws InvalidCastException for any other Identifier type.
        var loadIdentifier = (LoadIdentifier)identifier;
        if (loadIdentifier.LoadCaseType == LoadCaseIdentifierType.LoadCase)
        {
            if (!client.GetStaticLoadCases().TryGetValue(loadIdentifier.Id, out StaticLoadCase? loadCase))
            {
                return null;
            }

            // For example, TYPE "D" gives a permanent case in group "Permanent", while any other
            // type such as "L" gives a variable case in "Variable".
            bool dead = loadCase.TYPE == "D";
            return new IdeaLoadCase(identifier)
            {
                Name = loadCase.NAME,
                Description = loadCase.DESC,
                LoadType = dead ? LoadCaseType.typePermanent : LoadCaseType.typeVariable,
                Type = dead ? LoadCaseSubType.subtypePermanentStatic : LoadCaseSubType.subtypeVariableOther,
                LoadGroup = Get<IIdeaLoadGroup>(dead ? nameof(LoadGroupType.Permanent) : nameof(LoadGroupType.Variable)),
            };
        }

        // Every combination type other than Steel, None included, reads the general table.
        Dictionary<string, CombinationDetail> combinations = loadIdentifier.LoadCombiType == LoadCombiIdentifierType.Steel
            ? client.GetSteelCombinations()
            : client.GetGeneralCombinations();
        if (!combinations.TryGetValue(loadIdentifier.Id, out CombinationDetail? combination))
        {
            return null;
        }

        // A CombinationInCombination is described as "Combination" too.
        return new IdeaLoadCase(identifier)
        {
            Name = combination.NAME,
            Description = loadIdentifier.LoadCaseType == LoadCaseIdentifierType.EnvelopeCombination ? "Envelope" : "Combination",
            LoadType = LoadCaseType.typeVariable,
            Type = LoadCaseSubType.subtypeVariableOther,
            LoadGroup = Get<IIdeaLoadGroup>(nameof(LoadGroupType.Variable)),
        };
    }
}
