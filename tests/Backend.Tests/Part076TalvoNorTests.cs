using MidasApi;
using MidasNX.Contracts.Models;
using PrideZa.BimApiLink;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Plugin;
using SyneLin.OpenModel.Material;
using TalvoNor;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// 076's start past its WPF shell, as App.OnStartup runs it: TalvoNor.PrideZaClient (built with 041)
/// connects to the Midas API stand-in (stubs/MidasApi on 127.0.0.1), builds the importers' container
/// and runs the link, which starts the main application stand-in (stubs/IdeaCheckbot) on the
/// project beside the Midas file.
/// </summary>
public class Part076TalvoNorTests : IDisposable
{
    private const string Key = "mapi-key-076";
    private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("tests.part076");
    private readonly string _folder = Directory.CreateTempSubdirectory("link076-").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public async Task The_link_hands_the_Midas_selection_with_its_results_to_the_main_application()
    {
        await using var api = await MidasApiServer.StartAsync(new MidasApiOptions { MapiKey = Key, Product = "gen" });
        var client = new PrideZaClient(Logger, api.BaseUrl, Key, Path.Combine(_folder, "Frame.mgb"), MidasProductType.Gen);

        var hosting = new GrpcBimHostingFactory();
        var pluginLogger = new PluginLogger(Logger);
        var progress = hosting.InitGrpcClient(pluginLogger);
        using var container = await client.BuildContainerAsync(progress);
        await Task.Run(() => client.CreateBimLink(hosting, progress, pluginLogger, container, client.GetProjectFolder()).Run());

        string project = Path.Combine(_folder, "PrideZa-Frame");
        ModelBIM bim = ApplicationBIMAsync.ReadModel(File.ReadAllText(Path.Combine(project, "model.xml")));
        var model = bim.Model;
        Assert.Equal("Frame", model.OriginSettings.ProjectName);
        // The selection: girder 2 between nodes 2 and 3 (in metres), an IPE300 in S355.
        var member = Assert.Single(model.Member1D);
        Assert.Equal("2", member.Name);
        Assert.Equal([(0.0, 4.0), (6.0, 4.0)], model.Point3D.Select(p => (p.X, p.Z)).OrderBy(p => p.X));
        Assert.Equal("IPE300", Assert.Single(model.CrossSection).Name);
        Assert.Equal("S355", Assert.IsAssignableFrom<MatSteel>(Assert.Single(model.MatSteel)).Name);
        // The static load cases and the envelope of CB1 and CB2; CB1 and CB2 add load cases and come as combinations.
        Assert.Equal(["DL", "ENV", "LL", "W"], model.LoadCase.Select(lc => lc.Name).Order());
        string LoadCaseOf(SyneLin.OpenModel.Loading.CombiItem i) => model.LoadCase.Single(lc => lc.Id == i.LoadCase.Id).Name;
        Assert.Equal(["CB1", "CB2"], model.CombiInput.Select(c => c.Name));
        Assert.Equal([("DL", 1.35), ("LL", 1.5)], model.CombiInput[0].Items.Select(i => (LoadCaseOf(i), i.Coeff)));

        // Forces in N and Nm at five sections; the envelope gives its upper bound.
        var results = Assert.Single(Assert.Single(bim.Results.ResultOnMembers).Members);
        Assert.Equal([0, 0.25, 0.5, 0.75, 1], results.Results.Select(s => s.AbsoluteRelative));
        string NameOf(SyneLin.OpenModel.Result.ResultOfInternalForces r) => model.LoadCase.Single(lc => lc.Id == r.Loading.Id).Name;
        var middle = results.Results[2].Results.ToDictionary(NameOf, r => r.My);
        Assert.Equal(45000, middle["DL"], 6);
        Assert.Equal(1.35 * 45000 + 1.5 * 67500, middle["ENV"], 6);
        // Shears change sign on import.
        var start = results.Results[0].Results.ToDictionary(NameOf, r => r.Qz);
        Assert.Equal(-30000, start["DL"], 6);
    }

    [Fact]
    public async Task A_refused_key_stops_the_start_before_any_link_is_made()
    {
        await using var api = await MidasApiServer.StartAsync(new MidasApiOptions { MapiKey = Key, Product = "civil" });
        var client = new PrideZaClient(Logger, api.BaseUrl, "wrong-key", Path.Combine(_folder, "Frame.mcb"), MidasProductType.Civil);

        // App.OnStartup catches this one and shuts down: "Midas Civil was not connected".
        await Assert.ThrowsAsync<InvalidDataException>(() => client.BuildContainerAsync(new GrpcBimHostingFactory().InitGrpcClient(new NullLogger())));
        Assert.False(Directory.Exists(client.GetProjectFolder()));
    }
}
