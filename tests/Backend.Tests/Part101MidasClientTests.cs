/*
 * Runs the Civil and Gen HTTP clients against a local MIDAS NX API server that each test starts
 * and disposes. The first test reads model data with the Civil client. The second reads load
 * cases, combinations, and beam and truss force tables with the Gen client. The third checks how
 * refused keys, a wrong product prefix, failed force queries and a failed project open come back.
 * Force table cells arrive as strings and are parsed with the invariant culture.
 */
using System.Net.Http;
using MidasApi;
using MidasNX.Client.Services;
using MidasNX.Contracts.Models;
using PrideZa.Diagnostics;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// 101's HTTP clients against the MIDAS NX API stand-in (stubs/MidasApi, on 127.0.0.1, serving its
/// built-in frame: 4 nodes, beams 1-3, truss 4, loads DL/LL/W, CB1, CB2, envelope ENV).
/// </summary>
public class Part101MidasClientTests
{
    /// <summary>
    /// The server is started with this key, so only clients built with it connect; the failure test
    /// uses another key on purpose.
    /// </summary>
    private const string Key = "mapi-key-101";
    private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("tests.part101");

    private static double Number(string cell) => double.Parse(cell, System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// Defaults to the Civil product; the Gen test passes "gen" so that its client's requests are
    /// answered.
    /// </summary>
    private static Task<MidasApiServer> StartAsync(string product = "civil") =>
        MidasApiServer.StartAsync(new MidasApiOptions { MapiKey = Key, Product = product });

    [Fact]
    public async Task ReadsNodesElementsSectionsAndMaterials()
    {
        // await using stops the server when the test ends, even after a failed assertion.
        await using var api = await StartAsync();
        using var client = new MidasCivilNXHttpClient(Logger, api.BaseUrl, Key);

        await client.CheckApiAvailabilityAsync();
        Assert.Equal("KN", (await client.GetUnitAsync()).Unit["1"].FORCE);

        var nodes = await client.GetNodesAsync();
        Assert.Equal(4, nodes.Count);
        // Node 3 lies at X 6.0 and Z 4.0; the node is fetched twice, once for each coordinate.
        Assert.Equal((6.0, 4.0), ((await client.GetNodeAsync("3")).X, (await client.GetNodeAsync("3")).Z));

        var elements = await client.GetElementsAsync();
        Assert.Equal(["BEAM", "BEAM", "BEAM", "TRUSS"], elements.Values.Select(e => e.TYPE));
        // Only the first two node ids are compared: truss 4 runs from node 1 to node 3.
        Assert.Equal([1, 3], (await client.GetElementAsync("4")).NODE.Take(2));

        Assert.Equal("S355", (await client.GetMaterialAsync("1")).NAME);
        Assert.Equal(2, (await client.GetMaterialsAsync()).Count);

        var sections = await client.GetSectionsAsync();
        Assert.Equal(5, sections.Count);
        Section pipe = await client.GetSectionAsync("3");
        // The pipe section's shape code is "P" and its first size entry is 0.0889.
        Assert.Equal(("P", 0.0889), (pipe.SECT_BEFORE.SHAPE, pipe.SECT_BEFORE.SECT_I.vSIZE[0]));
        Assert.Equal([2], (await client.GetSelectionAsync()).Select.ELEM_LIST);

        // An id the model lacks comes back as an empty table.
        await Assert.ThrowsAsync<KeyNotFoundException>(() => client.GetNodeAsync("99"));
    }

    [Fact]
    public async Task ReadsLoadCasesCombinationsAndForceTables()
    {
        await using var api = await StartAsync("gen");
        using var client = new MidasGenNXHttpClient(Logger, api.BaseUrl, Key);

        Assert.Equal(["DL", "LL", "W"], (await client.GetStaticLoadCasesAsync()).Values.Select(c => c.NAME));
        Assert.Equal("W", (await client.GetStaticLoadCaseAsync("3")).NAME);
        CombinationDetail envelope = await client.GetGeneralCombinationAsync("3");
        Assert.Equal((1, "CB"), (envelope.iTYPE, envelope.vCOMB[0].ANAL));
        Assert.Equal(3, (await client.GetGeneralCombinationsAsync()).Count);
        Assert.Equal("sCB1", (await client.GetSteelCombinationAsync("1")).NAME);

        // Girder 2 in N and mm: DL midspan moment 45 kNm; ENV's upper shear at I is 1.35*30 + 1.5*45 kN.
        var beam = new ForceRequest
        {
            Argument = new ForceRequestOverview(TableTypeEnum.BEAM_ELEMENT)
            {
                UNIT = new ForceUnit { FORCE = "N", DIST = "MM" },
                NODE_ELEMS = new NodeElems(["2", "4"]),
                LOAD_CASE_NAMES = ["DL(ST)", "ENV(CB:all)"],
            },
        };
        ForceOverView beamTable = await client.GetForceAsync(beam);
        // The units echo the request, N and MM, and the header has 10 columns.
        Assert.Equal(("N", "MM", 10), (beamTable.Force, beamTable.Dist, beamTable.Head.Count));
        // Rows are grouped by element and load case. As the DL and ENV(all) lookups show, the keys
        // drop the "(ST)" and "CB:" parts of the requested names.
        var beamRows = beamTable.GetForcesDictionary([.. beamTable.Head]);
        Assert.Equal(["2"], beamRows.Keys.Select(k => k.Item1).Distinct());
        // 45 kNm is 45e6 N·mm, read from the row at index 2 of element 2 under DL.
        Assert.Equal(45e6, Number(beamRows[("2", "DL")][2]["Moment-y"]), 3);
        Assert.Equal(10, beamRows[("2", "ENV(all)")].Count);
        // 1.35 × 30 + 1.5 × 45 = 40.5 + 67.5 = 108 kN, which is 108000 in the requested N.
        Assert.Equal(108000, Number(beamRows[("2", "ENV(all)")][0]["Shear-z"]), 6);

        var truss = new ForceRequest
        {
            Argument = new ForceRequestOverview(TableTypeEnum.TRUSS_ELEMENT)
            {
                NODE_ELEMS = new NodeElems(["4"]),
                LOAD_CASE_NAMES = ["CB1(CB)"],
            },
        };
        // Brace 4 in CB1: 1.35 * -6 + 1.5 * -9 kN at both ends.
        List<string> trussRow = (await client.GetForceAsync(truss)).Data.Single();
        Assert.Equal(["1", "4", "CB1"], trussRow.Take(3));
        // Cell 4 holds the axial force: 1.35 × -6 + 1.5 × -9 = -8.1 - 13.5 = -21.6.
        Assert.Equal(-21.6, Number(trussRow[4]), 9);
    }

    [Fact]
    public async Task FailuresAreReportedAsTheClientSays()
    {
        await using var api = await StartAsync();
        using var wrongKey = new MidasCivilNXHttpClient(Logger, api.BaseUrl, "not-the-key");
        using var otherProduct = new MidasGenNXHttpClient(Logger, api.BaseUrl, Key);
        using var client = new MidasCivilNXHttpClient(Logger, api.BaseUrl, Key);

        // A wrong key, or the other product's prefix, finds no connection (404).
        var refused = await Assert.ThrowsAsync<HttpRequestException>(() => wrongKey.GetNodesAsync());
        // Only the start of the message is fixed, so any detail after it may vary.
        Assert.StartsWith("No connection to MIDAS NX was found", refused.Message);
        await Assert.ThrowsAsync<HttpRequestException>(() => otherProduct.CheckApiAvailabilityAsync());

        // A force table that fails over HTTP, or comes back without a table, is empty in the requested units.
        var request = new ForceRequest
        {
            Argument = new ForceRequestOverview(TableTypeEnum.BEAM_ELEMENT)
            {
                UNIT = new ForceUnit { FORCE = "KN", DIST = "M" },
                NODE_ELEMS = new NodeElems(["1"]),
                LOAD_CASE_NAMES = ["XX(ST)"],
            },
        };
        // The refused client and a connected one asking for the unknown load case XX return the
        // same empty table, so a caller sees no difference between a transport failure and no
        // data.
        foreach (var c in new[] { wrongKey, client })
        {
            ForceOverView empty = await c.GetForceAsync(request);
            Assert.Equal(("KN", "M", 0, 0), (empty.Force, empty.Dist, empty.Head.Count, empty.Data.Count));
        }

        // An open request for a missing file is refused with another status.
        var failed = await Assert.ThrowsAsync<HttpRequestException>(() => client.OpenProjectAsync(new OpenProjectRequest { Argument = "/nonexistent/frame.mcb" }));
        // Other failures carry the status code and reason phrase in the message.
        Assert.Equal("The request to MIDAS NX failed: 400 Bad Request", failed.Message);
    }
}
