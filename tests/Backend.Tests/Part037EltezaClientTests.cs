/*
 * Integration tests for the anchor-design service client. Each test gets a local HTTP server on a
 * free loopback port, and its address is put in an environment variable before a
 * dependency-injection container with the integration is built. The tests walk a design through
 * defaults, load updates, reports and project XML, and check code-list caching by culture. They
 * also cover anchor family, type and size selection, and how a refused request surfaces. The last
 * tests check that a disabled integration returns null or empty results, which design-data changes
 * can be pushed to existing designs, and how scope-check messages are mapped.
 */
using System.Globalization;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Connections.AppProfile;
using PrideZa.Elteza.ConnectionsClient;
using PrideZa.Elteza.ConnectionsClient.Extensions;
using PrideZa.Elteza.ConnectionsClient.Mappers;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.SolutionRepository.Models;
using Xunit;

namespace Backend.Tests;

/// <summary>037: the Elteza client and service against the stand-in service (stubs/EltezaService) on loopback.</summary>
public class Part037EltezaClientTests : IAsyncLifetime
{
    /// <summary>
    /// Shared design settings; tests derive variants such as Region 2 with a with expression, which
    /// leaves this instance unchanged.
    /// </summary>
    private static readonly DesignData Design = new(Region: 1, DesignType: 1, DesignStandard: 1, DesignMethodGroup: 1, SteelGuideline: 1);

    /// <summary>
    /// Set in InitializeAsync, which xUnit runs before each test on a fresh class instance, so
    /// every test gets its own server and container.
    /// </summary>
    private EltezaService.EltezaServer server = null!;
    private ServiceProvider provider = null!;

    /// <summary>
    /// Only the integration flag varies; the other capabilities are fixed off or empty.
    /// </summary>
    private sealed class Capabilities(bool eltezaOn) : IConnectionAppCapabilities
    {
        public bool AppliesEntryUiRestrictions => false;
        public IReadOnlyCollection<Guid> EntryTemplateIds => [];
        public bool IsNewReportSceneAvailable => false;
        public bool UsesEltezaIntegration => eltezaOn;
    }

    public async Task InitializeAsync()
    {
        // Port 0 lets the system choose a free port, so the client is pointed at ApiUrl rather
        // than at the requested address.
        server = await EltezaService.EltezaServer.StartAsync("http://127.0.0.1:0");
        // The setting that points the client at the service (here: the stand-in).
        Environment.SetEnvironmentVariable("IDEA_ELTEZA_URL", server.ApiUrl);
        provider = Create(eltezaOn: true, runAgainstDocker: false);
    }

    public async Task DisposeAsync()
    {
        // The container is disposed before the server it talks to.
        await provider.DisposeAsync();
        await server.DisposeAsync();
    }

    private static ServiceProvider Create(bool eltezaOn, bool runAgainstDocker)
        => new ServiceCollection()
            .AddSingleton<IConnectionAppCapabilities>(new Capabilities(eltezaOn))
            .AddEltezaIntegration(runAgainstDocker)
            .BuildServiceProvider();

    /// <summary>
    /// Two anchors: anchor 0 takes n and anchor 1 takes n / 2, both with shear vx, so Load(5000,
    /// 1000) gives 5000 and 2500 axial.
    /// </summary>
    private static EltezaLoadCombination Load(double n, double vx)
        => new("LC1", "Dead + wind", [new EltezaAnchorLoad(0, n, vx, 0), new EltezaAnchorLoad(1, n / 2, vx, 0)]);

    [Fact]
    public async Task NewDesign_Loads_Report_And_Xml_Run_Through_The_Service()
    {
        IEltezaService service = provider.GetRequiredService<IEltezaService>();
        Guid connection = Guid.NewGuid();
        var changed = new List<Guid>();
        // Collects every connection id the event reports, so the test can check that fetching
        // defaults raised it.
        service.DesignChanged += changed.Add;

        EltezaDefaults? defaults = await service.GetDefaultsAsync(connection, Design);
        Assert.NotNull(defaults);
        Assert.Equal(1, defaults!.Family!.Id);
        Assert.Equal("ELTEZA EA-C 100 M8", defaults.Result.Anchor.Name);
        Assert.Equal(0.008, defaults.Result.Anchor.Diameter, 6);
        Assert.Contains(changed, id => id == connection);
        // Without loads the service reports the calculation error as a scope check.
        Assert.Contains(service.GetScopeChecks(connection), check => check.IsError && check.Message.StartsWith("No load combinations"));

        var spec = new EltezaDesignSpec(Design, defaults.Family.Id, defaults.AnchorType!.Id, defaults.Size!.Id);
        var results = await service.UpdateAnchorLoadsAndGeometryAsync(connection, spec, [Load(5000, 1000)], new Dictionary<EltezaPropertyKey, object>());
        Assert.NotNull(results!.FailureModes!.Tension!.Decisive);
        Assert.InRange(results.FailureModes.Tension.Steel!.Value, 0.01, 1);
        Assert.Null(results.ErrorScopeCheckMessage);
        // The decisive value returned by the update must match what the service keeps for the
        // connection.
        Assert.Equal(results.FailureModes.Tension.Decisive.Value, service.GetAnchorResults(connection)!.FailureModes!.Tension!.Decisive!.Value);

        EltezaReportSections? report = await service.GenerateReportAsync(connection, CultureInfo.GetCultureInfo("en"), EltezaReportType.Detailed);
        // Order() sorts the keys, so the check does not depend on dictionary order.
        Assert.Equal(["Anchor", "Loads", "Results"], report!.Sections.Keys.Order());
        string? xml = await service.GetProjectDesignXmlAsync(connection);
        Assert.StartsWith("<ProjectDesign>", xml);
        Assert.Contains("<Name>Dead + wind</Name>", xml);
    }

    [Fact]
    public async Task CodeLists_Come_From_The_Anonymous_Route()
    {
        IEltezaService service = provider.GetRequiredService<IEltezaService>();
        EltezaCodeLists? lists = await service.GetCodeListsAsync(CultureInfo.GetCultureInfo("en"));
        Assert.Equal(["Europe", "North America"], lists!.Regions.Select(r => r.Name));
        // Of the two regions, only id 2 has design standard 2 as its default.
        Assert.Equal(2, lists.GetRegionsWithDefaultDesignStandard(2).Single().Id);
        // The culture is compared after mapping "en" to "en-US", so the second call is served from the cache.
        Assert.Same(lists, await service.GetCodeListsAsync(CultureInfo.GetCultureInfo("en-US")));
    }

    [Fact]
    public async Task Selection_Walks_Family_Type_Size_And_Refuses_What_Is_Not_Offered()
    {
        IEltezaService service = provider.GetRequiredService<IEltezaService>();
        Guid connection = Guid.NewGuid();
        Assert.Equal(["Chemical anchors", "Mechanical anchors"], (await service.GetAnchorsAsync(connection, Design)).Select(a => a.Name));
        Assert.Equal([11, 12], (await service.GetAnchorTypesAsync(connection, Design)).Select(a => a.Id));

        // Type 21 belongs to the other family: it is refused before anything is sent.
        await Assert.ThrowsAsync<InvalidOperationException>(() => service.SelectAnchorTypeAsync(connection, Design, 21));

        // Applying family 2, type 22 and size 2220 switches the connection to the other family.
        // The sizes and fixed embedment depths listed afterwards belong to the new selection.
        EltezaDesignResult result = await service.ApplyAnchorSelectionAsync(connection, new EltezaDesignSpec(Design, 2, 22, 2220));
        Assert.Equal("ELTEZA EA-M 70 M20", result.Anchor.Name);
        Assert.Equal([2216, 2220, 2224, 2230], (await service.GetAnchorSizesAsync(connection, Design)).Select(a => a.Id));
        Assert.Equal([0.16, 0.24, 0.4], service.GetEmbedmentDepthState(connection)!.FixedOptions.Select(o => o.DepthMeters));
    }

    [Fact]
    public async Task A_Design_The_Service_Refuses_Reports_Its_Status_And_Body()
    {
        IEltezaService service = provider.GetRequiredService<IEltezaService>();
        // Region 2 with design type 1 and standard 1 is rejected by the server with status 400,
        // and the exception message carries the status and the response body.
        var ex = await Assert.ThrowsAsync<HttpRequestException>(() => service.GetDefaultsAsync(Guid.NewGuid(), Design with { Region = 2 }));
        Assert.StartsWith("Elteza API error 400: Design type 1 with standard 1 is not offered in region 2", ex.Message);
    }

    [Fact]
    public async Task Disabled_Integration_Calls_Nothing()
    {
        // A separate container with the capability off; await using disposes it at the end of the
        // test.
        await using ServiceProvider off = Create(eltezaOn: false, runAgainstDocker: true);
        IEltezaService service = off.GetRequiredService<IEltezaService>();
        Assert.Null(await service.GetDefaultsAsync(Guid.NewGuid(), Design));
        Assert.Null(await service.GetCodeListsAsync(CultureInfo.InvariantCulture));
        Assert.Empty(await service.GetAnchorsAsync(Guid.NewGuid(), Design));
    }

    [Theory]
    [InlineData(1, 1, true)]
    [InlineData(2, 1, true)]
    [InlineData(1, 2, false)]
    public void Only_A_Method_Group_Change_Is_Pushed_On_Existing_Designs(int methodGroup, int steelGuideline, bool pushed)
    {
        // Trace: (1, 1) changes nothing, so it is pushable with no updates. (2, 1) changes the
        // method group, so it is pushable with one update. (1, 2) changes the steel guideline,
        // which blocks the push and yields no update.
        DesignData changed = Design with { DesignMethodGroup = methodGroup, SteelGuideline = steelGuideline };
        Assert.Equal(pushed, EltezaDesignDataChanges.CanBePushed(Design, changed));
        Assert.Equal(methodGroup != Design.DesignMethodGroup ? 1 : 0, EltezaDesignDataChanges.ToPropertyUpdates(Design, changed).Count);
    }

    /// <summary>
    /// Everything up to and including the first newline is dropped. A message without a newline is
    /// kept whole, and "Title\n" leaves an empty string.
    /// </summary>
    [Theory]
    [InlineData("Title\nDetail\nMore", "Detail\nMore")]
    [InlineData("Single line", "Single line")]
    [InlineData("Title\n", "")]
    public void Scope_Check_Message_Drops_Its_First_Line(string sent, string kept)
        => Assert.Equal(kept, EltezaDtoMapper.ToDomain(new ScopeCheckDto { Message = sent }).Message);
}
