/*
 * Tests the link's importers against a local API server started for each test, and against an
 * in-memory client. The tests cover node naming and unit conversion, end forces for a truss per
 * load case and for the envelope, the second request for envelopes when the result table is headed
 * in Italian, and the search for envelopes through nested combinations. Each async test starts its
 * own server and wraps it in an HTTP client, which the importers reach through MidasNXClient. Both
 * are disposed when the test ends. The Italian test runs without a server: its fake client records
 * each list of load case names it receives, so the test can check the order of requests.
 */
using MidasApi;
using MidasNX.Client.Services;
using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.BimApi;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using SyneLin.OpenModel.Model;
using TalvoNor.Identifiers;
using TalvoNor.Importers;
using TalvoNor.Utils;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// 041's importers of the Midas link, reading the Midas API stand-in (stubs/MidasApi on 127.0.0.1, its
/// built-in frame: beams 1-3, truss 4, loads DL/LL/W, CB1, CB2 and their envelope ENV) through 101's
/// client. The whole link is run in Part076TalvoNorTests.
/// </summary>
public class Part041TalvoNorImportersTests
{
    /// <summary>
    /// Given both to each server and to each HTTP client, so the two sides always use one key.
    /// </summary>
    private const string Key = "mapi-key-041";
    private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("tests.part041");

    [Fact]
    public async Task Nodes_are_named_C_and_their_coordinates_converted_to_metres()
    {
        await using var api = await MidasApiServer.StartAsync(new MidasApiOptions { MapiKey = Key });
        using var http = new MidasCivilNXHttpClient(Logger, api.BaseUrl, Key);
        // As if the model were in millimetres.
        var importer = new NodeImporter(new MidasNXClient(http), new UnitConverter(new MidasNxUnit { FORCE = "KN", DIST = "MM" }));

        // The node is asked for by its id as a string, and the importer returns it as an IdeaNode.
        var node = (IdeaNode)importer.Create("3");

        Assert.Equal("C3", node.Name);
        // With DIST = MM, each coordinate is divided by 1000, so the server's node 3 at 6, 0, 4
        // reads as 0.006, 0, 0.004 m.
        Assert.Equal((0.006, 0.0, 0.004), (node.Vector.X, node.Vector.Y, node.Vector.Z));
    }

    [Fact]
    public async Task Truss_results_give_the_end_forces_for_each_load_case_and_the_envelope()
    {
        await using var api = await MidasApiServer.StartAsync(new MidasApiOptions { MapiKey = Key });
        using var http = new MidasCivilNXHttpClient(Logger, api.BaseUrl, Key);
        // FORCE = KN turns the table's kN into N, so -6 kN arrives as -6000.
        var importer = new ResultsImporter(new MidasNXClient(http), new UnitConverter(new MidasNxUnit { FORCE = "KN", DIST = "M" }),
            new GrpcBimHostingFactory().InitGrpcClient(new NullLogger()));
        // Element 4 is declared as a truss, so the importer reads truss results for it.
        var truss = new IdeaMember1D("4") { Type = Member1DType.Truss1D };

        // One member was asked for, so exactly one result set comes back.
        var data = Assert.Single(importer.GetResults([truss]));

        // The key joins the load's id and its kind. For example, load case 1 gives "1LoadCase" and
        // the envelope, combination 3, gives "3EnvelopeCombination".
        var byLoad = data.Sections.GroupBy(s => ((LoadIdentifier)s.LoadCase).Id + ((LoadIdentifier)s.LoadCase).LoadCaseType)
            .ToDictionary(g => g.Key, g => g.Select(s => (s.Position, s.Forces.N)).ToList());
        // The three load cases come first and the envelope last. CB1 and CB2 appear only through
        // the envelope and have no key of their own.
        Assert.Equal(["1LoadCase", "2LoadCase", "3LoadCase", "3EnvelopeCombination"], byLoad.Keys);
        // A truss carries constant axial force, here given at both ends, positions 0 and 1.
        Assert.Equal([(0.0, -6000.0), (1.0, -6000.0)], byLoad["1LoadCase"]);
        // ENV: the upper bound of CB1 (1.35 DL + 1.5 LL = -21.6 kN) and CB2 (DL + 1.5 W = 4.8 kN).
        Assert.Equal(4800, byLoad["3EnvelopeCombination"][0].N, 6);
    }

    [Fact]
    public void A_table_headed_in_Italian_has_the_envelopes_asked_for_again_as_tutti()
    {
        // No server: the fake client answers every call the importer makes here.
        var client = new ItalianMidas();
        var importer = new ResultsImporter(client, new UnitConverter(new MidasNxUnit { FORCE = "KN", DIST = "M" }),
            new GrpcBimHostingFactory().InitGrpcClient(new NullLogger()));
        var beam = new IdeaMember1D("7") { Type = Member1DType.Beam1D };

        // The beam's results come back as a single set even though they took two requests.
        var data = Assert.Single(importer.GetResults([beam]));

        // The first request asks for the load case and the envelope as "CB:all". The fake returns
        // no rows for "all", so the importer asks again for the envelope alone under "CB:tutti".
        Assert.Equal([["DL(ST)", "ENV(CB:all)"], ["ENV(CB:tutti)"]], client.Requests);
        // The envelope's rows, labelled "ENV(tutti)", are found: axial 2 kN at each of the five sections.
        var envelope = data.Sections.Where(s => ((LoadIdentifier)s.LoadCase).LoadCaseType == LoadCaseIdentifierType.EnvelopeCombination).ToList();
        // Axial force "2" kN in each of the fake's five rows becomes 2000 N.
        Assert.Equal([2000.0, 2000, 2000, 2000, 2000], envelope.Select(s => s.Forces.N));
    }

    /// <summary>A Midas in Italian: its table heads the load column "Carico" and knows envelopes only as "(CB:tutti)".</summary>
    private sealed class ItalianMidas : IMidasNXClient
    {
        /// <summary>
        /// Each call to GetBeamForce appends the list of names it was given, in call order.
        /// </summary>
        public List<List<string>> Requests { get; } = [];

        public Dictionary<string, StaticLoadCase> GetStaticLoadCases() => new() { ["1"] = new StaticLoadCase { NAME = "DL", TYPE = "D" } };

        /// <summary>
        /// ENV has iTYPE = 1 and one part, CB1; the theory below also builds its envelope with
        /// iTYPE = 1.
        /// </summary>
        public Dictionary<string, CombinationDetail> GetGeneralCombinations() => new()
        {
            ["1"] = new CombinationDetail { NAME = "CB1", vCOMB = [new CombinationItem { ANAL = "ST", LCNAME = "DL", FACTOR = 1.35 }] },
            ["2"] = new CombinationDetail { NAME = "ENV", iTYPE = 1, vCOMB = [new CombinationItem { ANAL = "CB", LCNAME = "CB1", FACTOR = 1 }] },
        };

        /// <summary>
        /// Maps each combination's name back to its key, for example "ENV" to "2".
        /// </summary>
        public Dictionary<string, string> GetGeneralCombinationsByName() => GetGeneralCombinations().ToDictionary(c => c.Value.NAME, c => c.Key);

        public Dictionary<string, CombinationDetail> GetSteelCombinations() => [];

        public Dictionary<string, string> GetSteelCombinationsByName() => [];

        public ForceOverView GetBeamForce(ForceRequest request)
        {
            // Records the request before building the table, so calls that return no rows are
            // still recorded.
            Requests.Add(request.Argument.LOAD_CASE_NAMES);
            // The load column is "Carico" rather than an English heading, and the other columns
            // follow the same order of ten.
            var table = new ForceOverView { Head = ["Indice", "Elem", "Carico", "Parte", "Assiale", "Taglio-y", "Taglio-z", "Torsione", "Momento-y", "Momento-z"] };
            // Names ending in ":all)" get no rows, which is how this client shows it does not know
            // the English envelope name.
            foreach (string name in request.Argument.LOAD_CASE_NAMES.Where(n => !n.EndsWith(":all)")))
            {
                // "DL(ST)" becomes "DL" and "ENV(CB:tutti)" becomes "ENV(tutti)", the labels the
                // importer must match.
                string label = name.Replace("(ST)", "").Replace("CB:", "");
                // Envelope rows carry 2 and other rows carry 1, so the test can tell them apart by
                // axial force alone.
                string axial = name.StartsWith("ENV") ? "2" : "1";
                // Five rows per load, numbered 0 to 4 in both the index and the part column, all
                // for element 7.
                table.Data.AddRange(Enumerable.Range(0, 5).Select(i => new List<string> { $"{i}", "7", label, $"{i}", axial, "0", "0", "0", "0", "0" }));
            }
            return table;
        }

        /// <summary>
        /// The importer does not reach these members in the Italian test; any call to them throws.
        /// </summary>
        public MidasNxUnit GetUnit() => throw new NotSupportedException();
        public SelectedItems GetSelection() => throw new NotSupportedException();
        public NodeCoordinates GetNode(string nodeId) => throw new NotSupportedException();
        public Dictionary<string, Element> GetElements() => throw new NotSupportedException();
        public Element GetElement(string elementId) => throw new NotSupportedException();
        public Material GetMaterial(string materialId) => throw new NotSupportedException();
        public Section GetSection(string sectionId) => throw new NotSupportedException();
    }

    /// <summary>
    /// The final argument "CB" names the kind of part whose combinations the search follows into.
    /// </summary>
    [Theory]
    [InlineData("CB", "CB1", false)]   // a combination of load cases only
    [InlineData("CB", "ENV", true)]    // an envelope
    [InlineData("CB", "OUTER", true)]  // a combination holding an envelope
    [InlineData("CBS", "ENV", false)]  // a part flagged for the steel table is not looked into
    [InlineData("CB", "MISSING", false)]
    [InlineData("CB", "A", false)]     // combinations that refer to each other end the search
    public void An_envelope_is_found_at_any_depth_of_the_combinations(string anal, string name, bool expected)
    {
        // Builds a combination with a single part of the given kind and name at factor 1, so each
        // case differs only in what it points to.
        static CombinationDetail Combination(string combiName, int type, string kind, string part) =>
            new() { NAME = combiName, iTYPE = type, vCOMB = [new CombinationItem { ANAL = kind, LCNAME = part, FACTOR = 1 }] };
        // OUTER holds ENV one level down, and A and B refer to each other, to show the search
        // stops on a cycle.
        var combinations = new Dictionary<string, CombinationDetail>
        {
            ["1"] = Combination("CB1", 0, "ST", "DL"),
            ["2"] = Combination("ENV", 1, "CB", "CB1"),
            ["3"] = Combination("OUTER", 0, "CB", "ENV"),
            ["4"] = Combination("A", 0, "CB", "B"),
            ["5"] = Combination("B", 0, "CB", "A"),
        };
        // The name-to-key map is the form in which the search finds a part's combination by its
        // name.
        var byName = combinations.ToDictionary(c => c.Value.NAME, c => c.Key);

        // A single part is searched, with kind and name taken from the case. "MISSING" matches no
        // combination, and "CBS" parts are not followed.
        bool found = LoadCombinationImporter.IsThereAnyEnvelopeCombi([new CombinationItem { ANAL = anal, LCNAME = name }], combinations, byName, "CB");

        Assert.Equal(expected, found);
    }
}
