/*
 * Builds a load case for the BIM model from a load case in the Zennefen cache, looked up by the
 * number its string id holds. Create fetches the source case, derives the displayed name and asks
 * GetLoadCaseType to turn the case's action category into a load type, subtype and variable type,
 * bundled in the LCType record. An id the cache does not know yields null, and each created case
 * is put in the load group fetched under the id "grouped".
 */
using System;
using Zennefen.Api.Rfem.Loading;
using SyneLin.OpenModel.Loading;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using LoadCaseType = SyneLin.OpenModel.Loading.LoadCaseType;
using LoadCase = Zennefen.Api.Rfem.Loading.LoadCase;

namespace PrideZa.ZennefenGrpcLink.Importers;

internal class LoadCaseImporter : StringIdentifierImporter<IIdeaLoadCase>
{
    private static readonly IIdeaLogger _logger = Logger.Get("importers.loadcaseimporter");
    private readonly IZennefenCache _zennefenCache;

    public LoadCaseImporter(IZennefenCache zennefenCache)
    {
        _zennefenCache = zennefenCache;
    }

    public override IIdeaLoadCase? Create(string id)
    {
        _logger.LogDebug("Creating load case with id '{loadCaseid}'", id);

        // int.Parse throws a FormatException for an id that is not a whole number, so ids must be
        // plain case numbers; a number the cache does not know ends in the null return below,
        // without logging.
        var loadCase = _zennefenCache.GetLoadCase(int.Parse(id));

        if (loadCase == null)
        {
            return null;
        }

        var lcType = GetLoadCaseType(loadCase, id);

        // Names already starting with "LC" are not repeated: id "3" with name "Wind X" gives "LC3
        // Wind X", while name "LC3" gives just "LC3"; Description keeps the raw name either way.
        var description = loadCase.Name.StartsWith("LC", StringComparison.Ordinal)
            ? ""
            : " " + loadCase.Name;

        IIdeaLoadCase ideaLoadCase = new IdeaLoadCase(IdentifierOf(id))
        {
            Name = "LC" + id + description,
            Description = loadCase.Name,
            LoadType = lcType.Type,
            Type = lcType.SubType,
            Variable = lcType.VariableType,
            LoadGroup = Get<IIdeaLoadGroup>("grouped"),
        };

        return ideaLoadCase;
    }

    internal static Identifier<IIdeaLoadCase> IdentifierOf(string id) =>
        new StringIdentifier<IIdeaLoadCase>(id);

    /// <summary>
    /// Walks the checks in order and takes the first match; every comparison is ordinal and so
    /// case-sensitive, and anything unmatched falls through to the logged variable case at the end.
    /// </summary>
    private static LCType GetLoadCaseType(LoadCase loadCase, string id)
    {
        LoadCaseType type;
        LoadCaseSubType subType;
        // Only the seismic branch sets this, so every other category keeps the enum's default
        // value.
        VariableType variableType = default;

        // The category is matched on its text form, by prefix in all but the seismic check.
        var actionCategory = loadCase.ActionCategory.ToString();

        if (actionCategory.StartsWith("Permanent", StringComparison.Ordinal))
        {
            type = LoadCaseType.typePermanent;
            // A permanent case counts as self weight only when the source case has self weight
            // switched on; otherwise it is static.
            subType = loadCase.SelfWeightActive
                ? LoadCaseSubType.subtypePermanentSelfWeight
                : LoadCaseSubType.subtypePermanentStatic;
        }
        else if (actionCategory.StartsWith("SelfWeight", StringComparison.Ordinal))
        {
            type = LoadCaseType.typePermanent;
            subType = LoadCaseSubType.subtypePermanentStatic;
        }
        else if (actionCategory.StartsWith("Prestress", StringComparison.Ordinal))
        {
            type = LoadCaseType.typePermanent;
            subType = LoadCaseSubType.subtypePermanentPrestress;
        }
        else if (actionCategory.StartsWith("SnowIce", StringComparison.Ordinal))
        {
            type = LoadCaseType.typeVariable;
            subType = LoadCaseSubType.subtypeVariableOther;
        }
        else if (actionCategory.StartsWith("Wind", StringComparison.Ordinal))
        {
            type = LoadCaseType.typeVariable;
            subType = LoadCaseSubType.subtypeVariableOther;
        }
        else if (actionCategory.StartsWith("DeadLoad", StringComparison.Ordinal))
        {
            type = LoadCaseType.typePermanent;
            subType = LoadCaseSubType.subtypePermanentSelfWeight;
        }
        else if (actionCategory.StartsWith("Imposed", StringComparison.Ordinal))
        {
            type = LoadCaseType.typeVariable;
            subType = LoadCaseSubType.subtypeVariableOther;
        }
        else if (actionCategory.StartsWith("Accidental", StringComparison.Ordinal))
        {
            // Accidental cases are paired with the permanent static subtype.
            type = LoadCaseType.typeAccidental;
            subType = LoadCaseSubType.subtypePermanentStatic;
        }
        else if (actionCategory.StartsWith("Gr", StringComparison.Ordinal) &&
                 !actionCategory.StartsWith("Ground", StringComparison.Ordinal))
        {
            // The extra test keeps categories starting with "Ground" out of this branch, so they
            // fall through to the later checks.
            type = LoadCaseType.typeVariable;
            subType = LoadCaseSubType.subtypeVariableGroundWater;
        }
        else if (actionCategory.Contains("Earthquake") ||
                 actionCategory.StartsWith("Seismic", StringComparison.Ordinal))
        {
            // "Earthquake" is matched anywhere in the text, not just at the start, and this is the
            // one branch that marks the case as seismic.
            type = LoadCaseType.typeVariable;
            subType = LoadCaseSubType.subtypeVariableOther;
            variableType = VariableType.variableTypeSeismic;
        }
        else
        {
            // Unknown categories are logged at information level rather than rejected, so the
            // import still produces a load case.
            _logger.LogInformation(
                "Unrecognized action category '{ActionCategory}' for LC{LoadCaseId}, " +
                "defaulting to Variable/Static",
                actionCategory, id);
            type = LoadCaseType.typeVariable;
            subType = LoadCaseSubType.subtypeVariableOther;
        }

        return new LCType(type, subType, variableType);
    }

    private sealed record LCType(LoadCaseType Type, LoadCaseSubType SubType, VariableType VariableType);
}
