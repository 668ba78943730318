/*
 * Builds internal-force results for beam and truss members from force tables read through the
 * Midas client. GetResults first loads the static load cases and the general and steel
 * combinations into load identifiers, then asks for one force table covering all beams and one
 * covering all trusses. It then walks every load case and member pair, looks up that member's rows
 * under a load-case name, scales the values by the unit factors and adds them to an
 * InternalForcesBuilder. The load-case dictionaries, unit factors and envelopePart are shared
 * state, so load cases must be read before forces are requested, and forces must be requested
 * before names are built for lookup.
 */
using TalvoNor.Identifiers;
using TalvoNor.Utils;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Results;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TalvoNor.Importers;

/// <summary>
/// Class to create internal forces from data in MIDAS
/// </summary>
/// <param name="client">The Midas client</param>
/// <param name="unitConverter">The converter for unit from MIDAS to IDEA</param>
/// <param name="progressMessaging">Object in charge of reporting progress</param>
internal class ResultsImporter(IMidasNXClient client, IUnitConverter unitConverter, IProgressMessaging progressMessaging)
    : IInternalForcesImporter<IIdeaMember1D>
{
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger();

    /// <summary>
    /// Header expected for beam tables; HasExpectedColumns compares only the count (10), and the
    /// names are passed to GetForcesDictionary and reused to read values such as "Axial" from each
    /// row.
    /// </summary>
    private static readonly string[] BeamColumns =
        [
            "Index",
            "Elem",
            "Load",
            "Part",
            "Axial",
            "Shear-y",
            "Shear-z",
            "Torsion",
            "Moment-y",
            "Moment-z"
        ];

    /// <summary>
    /// Header expected for truss tables (5 columns); only "Force-I" and "Force-J" are read, as the
    /// axial force at the start and at the end.
    /// </summary>
    private static readonly string[] TrussColumns =
        [
            "Index",
            "Elem",
            "Load",
            "Force-I",
            "Force-J"
        ];

    private readonly IMidasNXClient client = client;
    private readonly IProgressMessaging progressMessaging = progressMessaging;

    /// <summary>
    /// Filled by GetLoadCases and keyed by Midas id; CreateMultiForceRequest and
    /// GetLoadCaseNameForResults index them directly, so an id missing from them throws.
    /// </summary>
    private Dictionary<string, StaticLoadCase> allLoadCases = new();
    private Dictionary<string, CombinationDetail> allGeneralLoadCombis = new();
    private Dictionary<string, CombinationDetail> allSteelLoadCombis = new();

    private readonly IUnitConverter _unitConverter = unitConverter;

    /// <summary>
    /// Factors copied from the converter at the start of each GetResults run; forces use the force
    /// factor, and torsion and moments use force times length.
    /// </summary>
    private double midasForceUnit;
    private double midasLengthUnit;

    private const string EnvelopePartEnglish = "all";
    private const string EnvelopePartItalian = "tutti";
    private const string LoadColumnItalian = "Carico";

    /// <summary>
    /// Label placed in envelope names, both in request names such as "C1(CB:all)" and in lookup
    /// names such as "C1(all)"; it switches to the Italian label once a response shows an Italian
    /// load column.
    /// </summary>
    private string envelopePart = EnvelopePartEnglish;

    /// <inheritdoc/>
    public IEnumerable<ResultsData<IIdeaMember1D>> GetResults(IReadOnlyList<IIdeaMember1D> members)
    {
        ideaLogger.LogInformation("Creating results");
        progressMessaging.SetStage(1, 1, "Importing internal forces");

        midasForceUnit = _unitConverter.ForceUnit;
        midasLengthUnit = _unitConverter.LengthUnit;
        // Reset on every run, because an earlier run may have switched the label to Italian.
        envelopePart = EnvelopePartEnglish;

        // LoadCase identifiers used to create results
        LoadIdentifier[] loadCases = GetLoadCases();

        // Importer for internal forces
        InternalForcesBuilder<IIdeaMember1D> ifBuilder = new InternalForcesBuilder<IIdeaMember1D>();
        progressMessaging.SetStageProgress(0);
        int iMember = 0;
        // Denominator for progress; for example 3 members and 4 load cases give 12, so after the
        // sixth pair the stage shows 0.5.
        int numAllMembers = members.Count * loadCases.Length;

        // Midas internal forces for all the members that are being calculated
        List<IIdeaMember1D> beams = members.Where(mem => mem.Type == SyneLin.OpenModel.Model.Member1DType.Beam1D).ToList();
        // Members of any other type are left out of both requests and skipped by the switch below,
        // but they still count towards progress.
        List<IIdeaMember1D> trusses = members.Where(mem => mem.Type == SyneLin.OpenModel.Model.Member1DType.Truss1D).ToList();

        Dictionary<(string, string), List<Dictionary<string, string>>> beamForcesData = GetResultsForSpecifiedMembers(beams, loadCases);
        Dictionary<(string, string), List<Dictionary<string, string>>> trussForcesData = GetResultsForSpecifiedMembers(trusses, loadCases);

        // Also reached when there are no beams and no trusses, so the caller gets an empty builder
        // rather than an error.
        if (beamForcesData.Count == 0 && trussForcesData.Count == 0)
        {
            // Empty results constructed in case any error occurs
            return ifBuilder;
        }

        foreach (LoadIdentifier loadCase in loadCases)
        {
            // Built after the force requests, because those requests may have switched
            // envelopePart and the names must match the keys in the returned tables.
            string loadCaseName = GetLoadCaseNameForResults(loadCase);

            // The foreach casts each member to IdeaMember1D, so every member passed in must be of
            // that concrete type.
            foreach (IdeaMember1D member in members)
            {
                iMember++;
                ideaLogger.LogDebug($"Creating results for loadcase {loadCase.GetStringId()} and member {member.Name}");

                InternalForcesBuilder<IIdeaMember1D>.Sections sections = ifBuilder.For(member, loadCase);

                switch (member.Type)
                {
                    case SyneLin.OpenModel.Model.Member1DType.Beam1D:
                        GetResultsForMember(sections, member, loadCaseName, beamForcesData);
                        break;
                    case SyneLin.OpenModel.Model.Member1DType.Truss1D:
                        GetResultsForTruss(sections, member, loadCaseName, trussForcesData);
                        break;
                }

                progressMessaging.SetStageProgress(iMember / (float)numAllMembers);
            }
        }

        ideaLogger.LogInformation("Results created");
        return ifBuilder;
    }

    /// <summary>
    /// Result order is static load cases, then general combinations, then steel combinations; every
    /// static case is kept, while combinations pass through the filter in GetCombisAsLoadCases.
    /// </summary>
    private LoadIdentifier[] GetLoadCases()
    {

        ideaLogger.LogDebug($"Getting list of loadcases");
        allLoadCases = client.GetStaticLoadCases();
        ideaLogger.LogDebug($"Getting list of general loadcombinations");
        allGeneralLoadCombis = client.GetGeneralCombinations();
        ideaLogger.LogDebug($"Getting list of general loadcombinations by name");
        Dictionary<string, string> allGeneralLoadCombisByName = client.GetGeneralCombinationsByName();
        ideaLogger.LogDebug($"Getting list of steel loadcombinations");
        allSteelLoadCombis = client.GetSteelCombinations();
        ideaLogger.LogDebug($"Getting list of steel loadcombinations by name");
        Dictionary<string, string> allSteelLoadCombisByName = client.GetSteelCombinationsByName();

        LoadIdentifier[] allLoadCasesAsLoadIdentifiers = allLoadCases.Select(x => new LoadIdentifier(x.Key, LoadCaseIdentifierType.LoadCase, LoadCombiIdentifierType.None)).ToArray();

        List<LoadIdentifier> allGenrealCombisAsLoadCases = GetCombisAsLoadCases(allGeneralLoadCombis, allGeneralLoadCombisByName, true);
        List<LoadIdentifier> allSteelCombisAsLoadCases = GetCombisAsLoadCases(allSteelLoadCombis, allSteelLoadCombisByName, false);
        LoadIdentifier[] loadCases = allLoadCasesAsLoadIdentifiers.Concat(allGenrealCombisAsLoadCases).Concat(allSteelCombisAsLoadCases).ToArray();

        return loadCases;
    }

    /// <summary>
    /// Gets all the combinations that contain envelopes so they can be exported as LoadCaseIdentifier
    /// This is needed because only results of the envelopes can be exported, not of the combinations itself
    /// </summary>
    /// <param name="allCombis">Dictionary with all combinations as CombinationDetail</param>
    /// <param name="allCombisByName">Dictionary with all combinations as string</param>
    /// <param name="isGeneral">True if the combinations are general load combinations, false if they are steel load combinations</param>
    /// <returns>List of all the loadIdentifiers that need to be imported as results</returns>
    private List<LoadIdentifier> GetCombisAsLoadCases(Dictionary<string, CombinationDetail> allCombis, Dictionary<string, string> allCombisByName, bool isGeneral)
    {
        List<LoadIdentifier> allCombisAsLoadCases = new List<LoadIdentifier>();
        // Combination entries whose ANAL equals this flag refer to other combinations of the same
        // kind ("CB" for general, "CBS" for steel).
        string flagForCombi = isGeneral ? "CB" : "CBS";
        LoadCombiIdentifierType combiType = isGeneral ? LoadCombiIdentifierType.General : LoadCombiIdentifierType.Steel;

        // A null dictionary from the client yields no identifiers instead of an exception.
        if (allCombis == null)
        {
            return allCombisAsLoadCases;
        }

        foreach (KeyValuePair<string, CombinationDetail> combi in allCombis)
        {
            // Combinations that contain an envelope are taken as envelopes; otherwise only
            // combinations with a nested combination are kept, as envelopes when iTYPE is 1 or as
            // combination-in-combination when iTYPE is 0. Any other iTYPE, and combinations with
            // no nested combination, are dropped.
            if (LoadCombinationImporter.IsThereAnyEnvelopeCombi(combi.Value.vCOMB, allCombis, allCombisByName, flagForCombi))
            {
                // The combination have an envelope inside, importing the envelope
                allCombisAsLoadCases.Add(new LoadIdentifier(combi.Key, LoadCaseIdentifierType.EnvelopeCombination, combiType));
            }
            else if (combi.Value.vCOMB.Any(x => x.ANAL == flagForCombi))
            {
                // The combi does not have envelope but contain other combinations, importing the combination
                if (combi.Value.iTYPE == 1)
                {
                    // The combination is an envelope and need to be exported as it is
                    allCombisAsLoadCases.Add(new LoadIdentifier(combi.Key, LoadCaseIdentifierType.EnvelopeCombination, combiType));
                }
                else if (combi.Value.iTYPE == 0)
                {
                    // The combination contains a combination inside
                    allCombisAsLoadCases.Add(new LoadIdentifier(combi.Key, LoadCaseIdentifierType.CombinationInCombination, combiType));
                }
            }
        }
        return allCombisAsLoadCases;
    }

    /// <summary>
    /// Creates <see cref="ForceOverView"></see> for the specified members
    /// </summary>
    /// <param name="members">List of members that need to be imported</param>
    /// <param name="loadCases">LoadCases of the model</param>
    /// <returns>Force overview of all the members</returns>
    private Dictionary<(string, string), List<Dictionary<string, string>>> GetResultsForSpecifiedMembers(List<IIdeaMember1D> members, LoadIdentifier[] loadCases)
    {
        // Returning early also keeps CreateMultiForceRequest from calling First() on an empty
        // list.
        if (members.Count == 0)
        {
            return new();
        }

        // Create an element array for members to be imported
        ForceRequest forceRequest = CreateMultiForceRequest(members, loadCases, true);
        // A single request covers every member and every load name, so each table needs only one
        // round trip.
        ForceOverView? beamForce = client.GetBeamForce(forceRequest);

        if (beamForce == null || beamForce.Data.Count == 0)
        {
            return new();
        }

        // The truss table has 5 columns, the beam table has 10 columns
        string[] expectedColumns = forceRequest.Argument.TABLE_TYPE == TableTypeEnum.TRUSS_ELEMENT ? TrussColumns : BeamColumns;
        // A table whose column count differs is discarded as a whole, and those members get no
        // results.
        if (!HasExpectedColumns(beamForce, expectedColumns))
        {
            return new();
        }

        // If envelope combination were requested in English but Midas is in Italian the column is called "Carico"
        if (envelopePart == EnvelopePartEnglish && beamForce.Head[2] == LoadColumnItalian)
        {
            // Once set, this stays Italian for the truss request that follows and for building
            // lookup names.
            envelopePart = EnvelopePartItalian;

            // If there are envelope combinations, forces have to be requested again in Italian
            LoadIdentifier[] loadCasesItalian = loadCases.Where(x => x.LoadCaseType == LoadCaseIdentifierType.EnvelopeCombination
                                                              && x.LoadCombiType == LoadCombiIdentifierType.General).ToArray();
            if (loadCasesItalian.Length > 0)
            {
                ideaLogger.LogInformation("Midas NX table is in Italian, envelope combinations are requested with '(tutti)'");
                // Static load cases are left out here because the first response already holds
                // them, and the Italian rows are merged only if that table is also valid.
                ForceOverView? beamForceItalian = client.GetBeamForce(CreateMultiForceRequest(members, loadCasesItalian, false));
                if (beamForceItalian != null && beamForceItalian.Data.Count > 0 && HasExpectedColumns(beamForceItalian, expectedColumns))
                {
                    beamForce.Data.AddRange(beamForceItalian.Data);
                }
            }
        }

        // The returned dictionary is keyed by (element id, load name) and holds the rows for that
        // pair, and GetResultsForMember and GetResultsForTruss look it up that way.
        return beamForce.GetForcesDictionary(expectedColumns);
    }

    /// <summary>
    /// Only the number of columns is compared, not their names.
    /// </summary>
    private static bool HasExpectedColumns(ForceOverView forces, string[] columns)
    {
        if (forces.Head.Count == columns.Length)
        {
            return true;
        }

        ideaLogger.LogInformation($"Midas NX returned {forces.Head.Count} columns ({string.Join(", ", forces.Head)}) instead of {columns.Length}, results are not imported");
        return false;
    }

    /// <summary>
    /// Create a <see cref="ForceRequest"></see> to request multiple beams at once
    /// </summary>
    /// <param name="members">List of members that need to be imported</param>
    /// <param name="loadCases">LoadCases of the model</param>
    /// <returns>ForceRequest</returns>
    private ForceRequest CreateMultiForceRequest(List<IIdeaMember1D> members, LoadIdentifier[] loadCases, bool includeStaticLoadCases)
    {
        ideaLogger.LogDebug("Entering CreateMultiForceRequest");

        // The table type follows the first member alone, which is why GetResults requests beams
        // and trusses separately.
        TableTypeEnum tableType = members.First().Type == SyneLin.OpenModel.Model.Member1DType.Beam1D ? TableTypeEnum.BEAM_ELEMENT : TableTypeEnum.TRUSS_ELEMENT;

        // Static cases are requested with an "(ST)" suffix; for example, case "DL" becomes
        // "DL(ST)".
        List<string> loadCasesNames = includeStaticLoadCases ? allLoadCases.Select(lc => lc.Value.NAME + "(ST)").ToList() : new List<string>();
        List<(string Id, LoadCombiIdentifierType LoadCombiType)> envelopeIds = loadCases.Where(x => x.LoadCaseType == LoadCaseIdentifierType.EnvelopeCombination).Select(x => (x.Id, x.LoadCombiType)).ToList();
        List<(string Id, LoadCombiIdentifierType LoadCombiType)> combiInCombi = loadCases.Where(x => x.LoadCaseType == LoadCaseIdentifierType.CombinationInCombination).Select(x => (x.Id, x.LoadCombiType)).ToList();
       
        // Only general envelopes are named here, for example "C1(CB:all)" or "C1(CB:tutti)"; steel
        // identifiers add no names to the request.
        foreach ((string Id, LoadCombiIdentifierType LoadCombiType) in envelopeIds)
        {
            if (LoadCombiType == LoadCombiIdentifierType.General)
            {
                loadCasesNames.Add(allGeneralLoadCombis[Id].NAME + "(CB:" + envelopePart + ")");
            }
        }
        
        // General combinations that contain combinations are requested as "C1(CB)", without the
        // envelope label.
        foreach ((string Id, LoadCombiIdentifierType LoadCombiType) in combiInCombi)
        {
            if (LoadCombiType == LoadCombiIdentifierType.General)
            {
                loadCasesNames.Add(allGeneralLoadCombis[Id].NAME + "(CB)");
            }
        }

        // Element ids come from each member's identifier, so a member must be an IdeaMember1D here
        // as well.
        NodeElems elem = new NodeElems(members.Select(x => ((IdeaMember1D)x).Identifier.GetId().ToString()).ToArray());

        return new ForceRequest()
        {
            Argument = new ForceRequestOverview(tableType)
            {
                LOAD_CASE_NAMES = loadCasesNames,
                NODE_ELEMS = elem
            }
        };
    }

    /// <summary>
    /// Builds the name the force table uses as a key, for example "DL" for a static case, "C1(all)"
    /// for an envelope and "C1" for a combination in a combination. Steel identifiers read names
    /// from the steel dictionary, and an unknown type throws.
    /// </summary>
    private string GetLoadCaseNameForResults(LoadIdentifier loadCase)
    {
        return loadCase.LoadCaseType switch
        {
            LoadCaseIdentifierType.LoadCase => allLoadCases[loadCase.Id].NAME,
            LoadCaseIdentifierType.EnvelopeCombination => (loadCase.LoadCombiType == LoadCombiIdentifierType.Steel ? allSteelLoadCombis : allGeneralLoadCombis)[loadCase.Id].NAME + "(" + envelopePart + ")",
            LoadCaseIdentifierType.CombinationInCombination => (loadCase.LoadCombiType == LoadCombiIdentifierType.Steel ? allSteelLoadCombis : allGeneralLoadCombis)[loadCase.Id].NAME,
            _ => throw new NotImplementedException("Unknown type of LoadCaseIdentifier detected, can not get results for it"),
        };
    }

    /// <summary>
    /// Invariant culture makes "1.5" parse the same on any system locale; a value that fails to
    /// parse is logged and the exception stops GetResults.
    /// </summary>
    private static double TryParseWithLog(string value)
    {
        if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double toReturn))
        {
            return toReturn;
        }
        ideaLogger.LogError($"Value {value} could not be parsed as decimal number.");
        throw new ArgumentException($"Value {value} could not be parsed as decimal number");
    }

    /// <summary>
    /// Row i of the member's rows is matched to relative position i, so the list must hold at least
    /// five rows in that order. A missing key is only logged, which leaves that member without
    /// sections for that load case.
    /// </summary>
    private void GetResultsForMember(
        InternalForcesBuilder<IIdeaMember1D>.Sections sections,
        IdeaMember1D member,
        string loadCaseName,
        Dictionary<(string, string), List<Dictionary<string, string>>> allForces)
    {
        ideaLogger.LogDebug($"Entering GetResultsForMember");
        List<double> standardPositions = GetMemberPositions();

        for (int i = 0; i < standardPositions.Count; i++)
        {
            (string, string) key = new((member.Identifier.GetId()).ToString(), loadCaseName);
            if (allForces.TryGetValue(key, out List<Dictionary<string, string>>? force))
            {
                double normalForce = TryParseWithLog(MidasHelper.GetElement<string>(force[i], "Axial")) * midasForceUnit;
                // Both shear values are multiplied by the negated force factor, so their sign is
                // reversed, while axial force and the moments keep the sign of the table.
                double shearY = TryParseWithLog(MidasHelper.GetElement<string>(force[i], "Shear-y")) * -midasForceUnit;
                double shearZ = TryParseWithLog(MidasHelper.GetElement<string>(force[i], "Shear-z")) * -midasForceUnit;
                // With factors 1000 and 0.001, a raw "2.5" gives 2.5 × 1000 × 0.001 = 2.5.
                double torsion = TryParseWithLog(MidasHelper.GetElement<string>(force[i], "Torsion")) * midasForceUnit * midasLengthUnit;
                double momentY = TryParseWithLog(MidasHelper.GetElement<string>(force[i], "Moment-y")) * midasForceUnit * midasLengthUnit;
                double momentZ = TryParseWithLog(MidasHelper.GetElement<string>(force[i], "Moment-z")) * midasForceUnit * midasLengthUnit;

                sections.Add(standardPositions[i], normalForce, shearY, shearZ, torsion, momentY, momentZ);
            }
            else
            {
                ideaLogger.LogInformation($"GetResultsForMember for key '{key}' were not found");
            }
        }
    }

    /// <summary>
    /// Only the first row is read; Force-I becomes the axial force at position 0 and Force-J the
    /// axial force at position 1, and all other components are set to zero.
    /// </summary>
    private void GetResultsForTruss(
    InternalForcesBuilder<IIdeaMember1D>.Sections sections,
    IdeaMember1D member,
    string loadCaseName,
    Dictionary<(string, string), List<Dictionary<string, string>>> allForces)
    {
        ideaLogger.LogDebug($"Entering GetResultsForTruss");
        List<double> standardPositions = GetTrussPositions();
        (string, string) key = new((member.Identifier.GetId()).ToString(), loadCaseName);
        if (allForces.TryGetValue(key, out List<Dictionary<string, string>>? force))
        {
            double normalForceStart = TryParseWithLog(MidasHelper.GetElement<string>(force[0], "Force-I")) * midasForceUnit;
            sections.Add(standardPositions.First(), normalForceStart, 0, 0, 0, 0, 0);

            double normalForceEnd = TryParseWithLog(MidasHelper.GetElement<string>(force[0], "Force-J")) * midasForceUnit;
            sections.Add(standardPositions.Last(), normalForceEnd, 0, 0, 0, 0, 0);
        }
        else
        {
            ideaLogger.LogInformation($"GetResultsForTruss for key '{key}' were not found");
        }
    }

    /// <summary>
    /// Relative positions along the member, from start (0.0) to end (1.0), at quarter steps; there
    /// are five of them, one for each row read.
    /// </summary>
    private static List<double> GetMemberPositions()
    {
        return new List<double> { 0.0, 0.25, 0.5, 0.75, 1.0 };
    }

    /// <summary>
    /// Only the two ends, matching the two forces in a truss row.
    /// </summary>
    private static List<double> GetTrussPositions()
    {
        return new List<double> { 0.0, 1.0 };
    }
}
