using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using CSiAPIv1;
using CSiLink.Services;
using CSiLink.Utils;
using Grpc.Core;
using Grpc.Core.Interceptors;
using IdeaETABSv1Plugin;
using PrideZa.BimApiLink;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.CSiLink.Importers.Results;
using PrideZa.Plugin;
using SyneLin.OpenModel.CrossSection;
using Xunit;
using HubServer = BimLinkHub.HubServer;
using LinkDataForwarder = BimLinkHub.LinkDataForwarder;
using CrossSectionType = SyneLin.OpenModel.CrossSection.CrossSectionType;
using OpenModel = SyneLin.OpenModel.OpenModel;
using RequestedItemsType = PrideZa.BimLinkHub.Contracts.RequestedItemsType;

namespace Backend.Tests;

/// <summary>
/// The ETABS link (005) started as ETABS starts it, against the ETABS stand-in (stubs/CSiAPIv1, run as its
/// own process on its Tower model), the main application stand-in the link starts (stubs/IdeaCheckbot) and,
/// in Model Coordinator mode, the HUB stand-in (stubs/BimLinkHub).
/// </summary>
public class Part005CSiLinkTests : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory("link005-").FullName;
    private Process _etabs;

    /// <summary>The ETABS stand-in on the Tower model saved into the folder, so the project folder lands there too.</summary>
    private void StartEtabs()
    {
        string model = Path.Combine(_folder, "Tower.EDB");
        File.Copy(Path.Combine(AppContext.BaseDirectory, "models", "Tower.json"), model);
        var start = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "CSiAPIv1")) { RedirectStandardOutput = true, UseShellExecute = false };
        start.ArgumentList.Add("--model");
        start.ArgumentList.Add(model);
        _etabs = Process.Start(start);
        Assert.Contains("ETABS stand-in running", _etabs.StandardOutput.ReadLine());
    }

    public void Dispose()
    {
        if (_etabs != null)
        {
            Stop(_etabs);
            _etabs.Dispose();
        }

        Directory.Delete(_folder, true);
    }

    [Fact]
    public void Link_hands_the_selection_with_its_loads_and_results_to_the_main_application_and_serves_the_wall_reactions()
    {
        StartEtabs();
        Assert.Equal(0, RunLink(null, _etabs.Id.ToString()));

        // The project folder lies beside the model file and is named after the model.
        string project = Path.Combine(_folder, "PrideZa-Tower");
        Assert.True(File.Exists(Path.Combine(project, "bimapi-data.json")));
        ModelBIM bim = ApplicationBIMAsync.ReadModel(File.ReadAllText(Path.Combine(project, "model.xml")));
        OpenModel model = bim.Model;
        Assert.Equal("Tower", model.OriginSettings.ProjectName);

        // The selected frames: B1 divided where B2 frames in, C2 where the wall's corner lies on it; a
        // connection point at each selected point.
        Assert.Equal(["B1:2", "C2:2"], model.Member1D.Select(m => $"{m.Name}:{m.Elements1D.Count}").Order());
        Assert.Equal(["2", "4"], model.ConnectionPoint.Select(c => c.Name).Order());
        Assert.Contains(model.Point3D, p => (p.Name, p.X, p.Z) == ("5", 3, 4));
        // A library section by its name, a drawn one by its dimensions.
        var sections = model.CrossSection.Cast<CrossSectionParameter>().ToDictionary(c => c.Name);
        Assert.Equal(CrossSectionType.UniqueName, sections["IPE300"].CrossSectionType);
        Assert.Contains(sections["COL"].Parameters, p => p.Name == "WebThickness" && p is ParameterDouble { Value: 0.012 });
        Assert.Equal("S355", Assert.Single(model.MatSteel).Name);

        // The static load cases; the linear combinations with the combinations they hold resolved.
        var loadCases = model.LoadCase.ToDictionary(lc => lc.Id, lc => lc.Name);
        Assert.Equal(["Dead", "Live"], loadCases.Values.Order());
        Assert.Equal(
            ["ULS Dead 1.35", "ULS Live 1.5", "ULS2 Dead 1.35", "ULS2 Live 2"],
            model.CombiInput.SelectMany(c => c.Items.Select(i => $"{c.Name} {loadCases[i.LoadCase.Id]} {i.Coeff}")).Order());

        // The forces along B1 in N and N·m, in the member's axes (My = -M3).
        var b1 = model.Member1D.Single(m => m.Name == "B1");
        var results = bim.Results.ResultOnMembers.SelectMany(r => r.Members).Single(r => r.Member.Id == b1.Id);
        Assert.Equal([0, 0.25, 0.5, 0.75, 1], results.Results.Select(s => s.AbsoluteRelative));
        var middle = results.Results[2].Results.ToDictionary(r => loadCases[r.Loading.Id], r => (r.N, r.My));
        Assert.Equal((-5000, -67500), middle["Dead"]);
        Assert.Equal((-2000, -33750), middle["Live"]);

        // The data streams the link serves beside the model: the wall's forces at the nodes of C2.
        var streams = new CsiBlobStorageProvider();
        var factory = new GrpcBimHostingFactory();
        cSapModel sapModel = new Helper().GetObjectProcess("CSI.ETABS.API.ETABSObject", _etabs.Id).SapModel;
        cPlugin.CreateBimLink(sapModel, factory, project, factory.InitGrpcClient(new NullLogger(), streams), streams);
        int c2 = model.Member1D.Single(m => m.Name == "C2").Id;
        using var data = new MemoryStream();
        Assert.True(streams.TryWrite("Member2DReactions", [new BIMItemsGroup { Items = [new BIMItemId { Id = c2, Type = BIMItemType.Member }] }], data));
        var points = model.Point3D.ToDictionary(p => p.Id, p => p.Name);
        Assert.Equal(
            ["3 Dead -45000", "8 Dead -30000", "8 Live -10000"],
            JsonSerializer.Deserialize<List<Member2DReaction>>(data.ToArray())
                .Select(r => $"{points[r.Node]} {loadCases[r.LoadCase]} {r.Forces[2]}").Order());
        Assert.False(streams.TryWrite("Unknown", [], data));
    }

    [Fact]
    public async Task Model_coordinator_mode_serves_the_selection_and_the_member_forces_once_per_ETABS_process()
    {
        // Arguments without the pid of ETABS end the link before it attaches.
        Assert.Equal(0, RunLink(null, "0", "MC", "mc-1"));

        StartEtabs();
        string hubHome = Path.Combine(_folder, "hub");
        var hub = HubServer.Start(0, Path.Combine(hubHome, HubEndpoint.FileName));
        var channel = new Channel(hub.Target, ChannelCredentials.Insecure);
        var mcId = new HubRegistry.HubRegistryClient(channel).RegisterMc(new RegisterMcReq { Name = "MC", Pid = Environment.ProcessId }).RegistrationId;
        using var link = StartLink(hubHome, _etabs.Id.ToString(), "MC", mcId);
        try
        {
            var registered = await Until(() => hub.Registry.Links().SingleOrDefault(l => l.AttachedMcId == mcId));
            Assert.Equal(("ETABS", "Tower", _etabs.Id), (registered.Info.AppName, registered.Info.ProjectName, registered.Info.Pid));

            // A second link for the same ETABS ends at once.
            Assert.Equal(0, RunLink(hubHome, _etabs.Id.ToString(), "MC", mcId));

            // The selected members with their substructure, without results; no wall divides C2 here.
            var data = new LinkDataService.LinkDataServiceClient(channel.Intercept(h => { h.Add(LinkDataForwarder.LinkHeader, registered.RegistrationId); return h; }));
            var answer = await ReadAll(data.GetModel(new GetModelReq { CountryCode = CountryCode.Cen, RequestedItems = RequestedItemsType.InsertedSelected }));
            var bim = ApplicationBIMAsync.ReadModel(Encoding.UTF8.GetString(answer.Where(r => r.ContentCase == GetModelResp.ContentOneofCase.Packet).SelectMany(r => r.Packet.Data.ToByteArray()).ToArray()));
            Assert.Equal(["B1:2", "C2:1"], bim.Model.Member1D.Select(m => $"{m.Name}:{m.Elements1D.Count}").Order());
            Assert.Null(bim.Results);

            // The forces of B1 element by element: its first element from 0 to 3 m, sections at 0, 1.5 and 3 m.
            int b1 = bim.Model.Member1D.Single(m => m.Name == "B1").Id;
            var request = new GetMember1DResultsReq { Members = { new BimItemId { Id = b1, Type = BimItemType.Member } } };
            var item = Assert.Single(await ReadAll(data.GetMember1DResultsTyped(request)));
            Assert.Equal(b1, item.MemberId);
            var first = item.Elements[0];
            Assert.Equal([0, 0.5, 1], first.PositionsOnElement);
            int dead = first.Loadings.ToList().FindIndex(l => bim.Model.LoadCase.Single(lc => lc.Id == l.Id).Name == "Dead");
            // N at the start and My at the end of the element under Dead, six values per section.
            Assert.Equal((-5000f, -67500f), (first.Values[(dead * 3) * 6], first.Values[(dead * 3 + 2) * 6 + 4]));

            // ETABS ends: so does the link.
            Stop(_etabs);
            Assert.True(link.WaitForExit(30_000));
            Assert.Equal(0, link.ExitCode);
        }
        finally
        {
            if (!link.HasExited)
            {
                link.Kill();
            }

            await channel.ShutdownAsync();
            await hub.StopAsync();
        }
    }

    [Theory]
    [InlineData(eUnits.kip_ft_F, 4448.2216152605, 0.3048)]
    [InlineData(eUnits.N_mm_C, 1, 0.001)]
    [InlineData(eUnits.Ton_cm_C, 9806.65, 0.01)]
    public void The_model_units_turn_into_newtons_and_metres(eUnits units, double newtons, double metres)
    {
        var converter = new UnitConverter(units);
        Assert.Equal((newtons, metres, newtons * metres), (converter.Force(1), converter.Length(1), converter.Moment(1)));
    }

    /// <summary>Ends the ETABS stand-in as a user closes it, so that it leaves the running object table.</summary>
    private static void Stop(Process etabs)
    {
        if (!etabs.HasExited)
        {
            Kill(etabs.Id, SigTerm);
        }

        etabs.WaitForExit();
    }

    private const int SigTerm = 15;

    [DllImport("libc", EntryPoint = "kill")]
    private static extern int Kill(int pid, int signal);

    /// <summary>The link as ETABS or the Model Coordinator starts it; with the HUB's home folder when given.</summary>
    private static Process StartLink(string hubHome, params string[] args)
    {
        var start = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "IdeaETABSv1Plugin")) { UseShellExecute = false };
        foreach (string arg in args)
        {
            start.ArgumentList.Add(arg);
        }

        if (hubHome != null)
        {
            start.Environment["IDEA_HUB_HOME"] = hubHome;
        }

        return Process.Start(start);
    }

    private static int RunLink(string hubHome, params string[] args)
    {
        using var link = StartLink(hubHome, args);
        Assert.True(link.WaitForExit(120_000));
        return link.ExitCode;
    }

    private static async Task<T> Until<T>(Func<T> probe)
    {
        var watch = Stopwatch.StartNew();
        while (watch.Elapsed < TimeSpan.FromSeconds(60))
        {
            if (probe() is { } found) return found;
            await Task.Delay(100);
        }

        throw new TimeoutException("The HUB never saw the link.");
    }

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
