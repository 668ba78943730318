using System.Diagnostics;
using System.Text;
using Grpc.Core;
using Grpc.Core.Interceptors;
using PrideZa.BimImporter;
using PrideZa.BimImporter.Persistence;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.Plugin;
using PrideZa.SAF2IOM;
using ZalbeTia;
using ZalbeTia.SciaApi;
using SyneLin.OpenModel.CrossSection;
using Xunit;
using HubServer = BimLinkHub.HubServer;
using LinkDataForwarder = BimLinkHub.LinkDataForwarder;
using RequestedItemsType = PrideZa.BimLinkHub.Contracts.RequestedItemsType;

namespace Backend.Tests;

/// <summary>
/// The Scia plug-in (111) loaded and started by the Scia Engineer stand-in (stubs/SciaEngineer, its own
/// process), linked to a Model Coordinator through the HUB stand-in, which forwards the model requests.
/// </summary>
public class Part111SciaLinkTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own temp folder, which
    /// Dispose deletes recursively.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("scia111-").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public async Task Plugin_exports_the_selection_as_model_xml_leaving_out_a_member_with_coincident_nodes_and_streams_its_results()
    {
        // The hub is started with port argument 0 and an endpoint file in the temp folder; the
        // child process gets the same folder as IDEA_HUB_HOME.
        var hub = HubServer.Start(0, Path.Combine(_folder, "hub.endpoint"));
        var channel = new Channel(hub.Target, ChannelCredentials.Insecure);
        var registry = new HubRegistry.HubRegistryClient(channel);
        // This registration id is passed to the process with --mc, and the link is later found by
        // it.
        var mcId = registry.RegisterMc(new RegisterMcReq { Name = "MC", Pid = 1 }).RegistrationId;
        var project = Path.Combine(_folder, "frame.json");
        File.Copy(Path.Combine(AppContext.BaseDirectory, "models", "scia-frame.json"), project);

        // Scia with B1 and B9 selected; B9 runs between two nodes at the same place.
        var start = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "SciaEngineer")) { UseShellExecute = false, RedirectStandardOutput = true };
        // Each argument is added to ArgumentList separately, so paths containing spaces need no
        // quoting.
        foreach (var arg in new[] { "--plugin", Path.Combine(AppContext.BaseDirectory, "ZalbeTia.dll"), "--model", project, "--mc", mcId })
        {
            start.ArgumentList.Add(arg);
        }

        start.Environment["IDEA_HUB_HOME"] = _folder;
        using var scia = Process.Start(start);
        try
        {
            // Until polls every 50 ms for up to 20 s. SingleOrDefault throws if more than one link
            // is attached to this coordinator.
            var link = await Until(() => hub.Registry.Links().SingleOrDefault(l => l.AttachedMcId == mcId));
            Assert.Equal(("SCIA", "frame", scia.Id, "Plugin"), (link.Info.AppName, link.Info.ProjectName, link.Info.Pid, link.Info.Role));
            // The interceptor adds the link's registration id as the link header to every call
            // made on this client.
            var data = new LinkDataService.LinkDataServiceClient(channel.Intercept(h => { h.Add(LinkDataForwarder.LinkHeader, link.RegistrationId); return h; }));

            // The response stream mixes skipped-item messages with packets; the XML is all packet
            // bytes joined in stream order.
            var answer = await ReadAll(data.GetModel(new GetModelReq { CountryCode = CountryCode.Cen, RequestedItems = RequestedItemsType.InsertedSelected }));
            var skipped = Assert.Single(answer, r => r.ContentCase == GetModelResp.ContentOneofCase.SkippedItem).SkippedItem;
            Assert.Equal(("B9", PrideZa.BimLinkHub.Contracts.SkipReason.CoincidentNodes), (skipped.Name, skipped.Reason));
            Assert.Equal(["N3", "N5"], skipped.Args);
            var xml = Encoding.UTF8.GetString(answer.Where(r => r.ContentCase == GetModelResp.ContentOneofCase.Packet).SelectMany(r => r.Packet.Data.ToByteArray()).ToArray());
            var bim = ApplicationBIMAsync.ReadModel(xml);
            var beam = Assert.Single(bim.Model.Member1D);
            Assert.Equal("B1", beam.Name);
            Assert.Equal([(beam.Id, BIMItemType.Member)], bim.Items.Select(i => (i.Id, i.Type)));
            Assert.Equal(PrideZa.Plugin.RequestedItemsType.InsertedSelected, bim.RequestedItems);
            Assert.Null(bim.Results);
            // Only B1's two nodes are exported, at x 0 and 6 and at height 4; B9's coincident
            // nodes are left out.
            Assert.Equal([(0.0, 4.0), (6.0, 4.0)], bim.Model.Point3D.Select(p => (p.X, p.Z)).OrderBy(p => p.X));
            var section = Assert.IsType<CrossSectionParameter>(Assert.Single(bim.Model.CrossSection));
            Assert.Contains(section.Parameters, p => p is ParameterString { Value: "IPE300" });
            var loadCases = bim.Model.LoadCase.ToDictionary(lc => lc.Name, lc => lc.Id);
            Assert.Equal(["LC1", "LC2"], loadCases.Keys.Order());

            // The internal forces of B1 (6 m, 5 and 10 kN/m), cached by the export, at five sections.
            var request = new GetMember1DResultsReq { Members = { new BimItemId { Id = beam.Id, Type = BimItemType.Member } } };
            var item = Assert.Single(await ReadAll(data.GetMember1DResultsTyped(request)));
            var element = Assert.Single(item.Elements);
            // Five sections with six values each, for the element of the exported beam.
            Assert.Equal((beam.Elements1D[0].Id, 5, 6), (element.ElementId, element.SectionCount, element.ValueCountInSection));
            Assert.Equal([0, 0.25, 0.5, 0.75, 1], element.PositionsOnElement);
            Assert.Equal([loadCases["LC1"], loadCases["LC2"]], element.Loadings.Select(l => l.Id).Order());
            var byLoadCase = element.Loadings.Select((l, i) => (l.Id, i)).ToDictionary(x => x.Id, x => x.i);
            // [loading][section][N, Qy, Qz, Mx, My, Mz]: My at mid-span q L² / 8, Qz at the start q L / 2.
            float At(string lc, int s, int v) => element.Values[(byLoadCase[loadCases[lc]] * 5 + s) * 6 + v];
            // Index = (loading × 5 + section) × 6 + value. For LC1, q = 5 and L = 6: My = 5 × 36 /
            // 8 = 22.5, giving 22500; Qz at the start = 5 × 6 / 2 = 15, giving 15000. LC2 doubles
            // both, and at section 4, the end, Qz changes sign.
            Assert.Equal((22500f, 15000f), (At("LC1", 2, 4), At("LC1", 0, 2)));
            Assert.Equal((45000f, -30000f), (At("LC2", 2, 4), At("LC2", 4, 2)));
        }
        finally
        {
            // The Model Coordinator leaves: the link ends, the plug-in returns and the host stand-in exits.
            registry.Deregister(new DeregisterReq { RegistrationId = mcId });
            // The process is given 20 s to exit on its own and is killed if it does not; either
            // way, the channel and the hub are stopped afterwards.
            using var wait = new CancellationTokenSource(TimeSpan.FromSeconds(20));
            try
            {
                await scia.WaitForExitAsync(wait.Token);
            }
            catch (OperationCanceledException)
            {
                scia.Kill();
            }
            await channel.ShutdownAsync();
            await hub.StopAsync();
        }

        // An exit code of 0 is expected from the plug-in returning after the link ended.
        Assert.Equal(0, scia.ExitCode);
        // The data file sits in a folder under the temp folder named after the project.
        Assert.True(File.Exists(Path.Combine(_folder, "PrideZa-frame", "bimapi-data.json")));
    }

    [Fact]
    public async Task An_empty_selection_is_refused_from_the_menu_but_answered_with_an_empty_model_for_the_hub()
    {
        var persistence = new JsonPersistence();
        var project = new Project(persistence);
        // persistToDisk is false, so this test works only with the in-memory project.
        var app = new SciaApplication(new NothingSelected(), new SAFConverter(project), persistence, project, _folder, null, persistToDisk: false);

        // ThrowsAsync checks the exact type, so only a plain Exception with this message passes.
        var refused = await Assert.ThrowsAsync<Exception>(() => app.GetActiveSelectionModelXMLAsync(SyneLin.OpenModel.CountryCode.ECEN, PrideZa.Plugin.RequestedItemsType.InsertedSelected));
        Assert.Equal("No items are selected.", refused.Message);
        // The import from the hub side gets an empty id list and answers with an empty model that
        // keeps the requested type.
        var empty = await app.ImportActiveModelAsync(SyneLin.OpenModel.CountryCode.ECEN, PrideZa.Plugin.RequestedItemsType.ConnectionsInSubstructure, []);
        Assert.Empty(empty.Model.Member1D);
        Assert.Empty(empty.Items);
        Assert.Equal(PrideZa.Plugin.RequestedItemsType.ConnectionsInSubstructure, empty.RequestedItems);
    }

    /// <summary>Scia with nothing selected.</summary>
    private sealed class NothingSelected : ISciaApi
    {
        /// <summary>
        /// GetSelection returns a file name together with an empty selection.
        /// </summary>
        public Task<(string SafFileName, List<Guid> Selection)> GetSelection(bool withSurroundings) => Task.FromResult(("selection.xlsx", new List<Guid>()));

        public Task<string> GetObjects(IEnumerable<Guid> safIds) => Task.FromResult("objects.xlsx");
    }

    /// <summary>
    /// Returns the first non-null result of the probe; after 20 s without one it throws
    /// TimeoutException.
    /// </summary>
    private static async Task<T> Until<T>(Func<T> probe) where T : class
    {
        var deadline = DateTime.UtcNow + TimeSpan.FromSeconds(20);
        while (DateTime.UtcNow < deadline)
        {
            if (probe() is { } found) return found;
            await Task.Delay(50);
        }

        throw new TimeoutException("The HUB never saw it.");
    }

    /// <summary>
    /// Reads the response stream until MoveNext returns false. The using block disposes the call
    /// even if reading throws.
    /// </summary>
    private static async Task<List<T>> ReadAll<T>(AsyncServerStreamingCall<T> call)
    {
        using (call)
        {
            var all = new List<T>();
            while (await call.ResponseStream.MoveNext(CancellationToken.None)) all.Add(call.ResponseStream.Current);
            return all;
        }
    }
}
