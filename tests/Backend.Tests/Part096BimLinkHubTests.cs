/*
 * Runs link sessions against an in-process HUB over gRPC. A Consumer plays the Model Coordinator,
 * registering with the HUB and calling link data through it, while HubLinkSession runs a link
 * whose HubLinkDataService answers from SmallModelApp and, in one test, from the Physical and
 * Results sources. The constructor points an environment variable at a fresh temporary home and
 * Dispose clears it, so the HUB and the links meet through the endpoint file kept there. Until
 * polls the HUB registry because links register on the session's own schedule, and ReadAll drains
 * each server stream so the replies can be checked in order.
 */
using System.Text;
using System.Xml.Serialization;
using Grpc.Core;
using Grpc.Core.Interceptors;
using PrideZa.BimImporter;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.BimLinkHub.PhysicalStream;
using PrideZa.Plugin;
using SyneLin.OpenModel.Geometry3D;
using Xunit;
using HubServer = BimLinkHub.HubServer;
using LinkDataForwarder = BimLinkHub.LinkDataForwarder;
using OpenModel = SyneLin.OpenModel.OpenModel;
using OpenCountryCode = SyneLin.OpenModel.CountryCode;
using PluginRequested = PrideZa.Plugin.RequestedItemsType;
using RequestedItemsType = PrideZa.BimLinkHub.Contracts.RequestedItemsType;

namespace Backend.Tests;

/// <summary>
/// A link session (096) against the HUB stand-in (stubs/BimLinkHub): registration, attach, reconnect,
/// and the model requests the HUB forwards to the link's data service.
/// </summary>
public class Part096BimLinkHubTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own directory.
    /// </summary>
    private readonly string _home = Directory.CreateTempSubdirectory("hub096-").FullName;

    public Part096BimLinkHubTests()
    {
        // The endpoint file the HUB publishes and the links read.
        Environment.SetEnvironmentVariable("IDEA_HUB_HOME", _home);
    }

    public void Dispose()
    {
        // The variable is process-wide, so it is cleared before the directory is deleted.
        Environment.SetEnvironmentVariable("IDEA_HUB_HOME", null);
        Directory.Delete(_home, true);
    }

    [Fact]
    public async Task Link_registers_attaches_and_registers_again_after_the_hub_restarts()
    {
        var hub = HubServer.Start(0, HubEndpoint.FilePath);
        var mc = new Consumer(hub);
        // The link session names this id in McId, which is how it attaches to this consumer.
        var mcId = mc.Registry.RegisterMc(new RegisterMcReq { Name = "MC", Pid = 1 }).RegistrationId;
        // The first event on this stream must be the link's attach request.
        var mcEvents = mc.Registry.Subscribe(new SubscribeReq { RegistrationId = mcId });

        var app = new SmallModelApp();
        var service = new HubLinkDataService(app, SourceRole.Fea, app.Progress, _ => { });
        var options = new HubLinkSessionOptions { Topology = LinkTopology.Direct, AppName = "RFEM 6", HostPid = Environment.ProcessId, McId = mcId };
        using var end = new CancellationTokenSource();
        // Not awaited yet: the session keeps running, and registering again, until end is
        // cancelled.
        var session = HubLinkSession.RunAsync(service, options, null, end.Token);

        // Polls until a link attached to this MC appears in the HUB's registry.
        var link = await Until(() => hub.Registry.Links().SingleOrDefault(l => l.AttachedMcId == mcId));
        Assert.Equal(Environment.ProcessId, link.Info.Pid);
        // The role comes from the SourceRole given to the data service.
        Assert.Equal("Fea", link.Info.Role);
        // A new ten-second token bounds the wait for the first event.
        Assert.True(await mcEvents.ResponseStream.MoveNext(new CancellationTokenSource(TimeSpan.FromSeconds(10)).Token));
        Assert.Equal(link.RegistrationId, mcEvents.ResponseStream.Current.AttachRequested.LinkRegistrationId);
        // The guard finds this process hosting a linked RFEM, and an unrelated pid is not linked.
        Assert.True(HubLinkGuard.IsHostAlreadyLinked(Environment.ProcessId, "RFEM", _ => { }));
        Assert.False(HubLinkGuard.IsHostAlreadyLinked(Environment.ProcessId + 100000, "RFEM", _ => { }));

        // The connection drops; a HUB started again on another port gets the link back.
        mcEvents.Dispose();
        mc.Dispose();
        await hub.StopAsync();
        var again = HubServer.Start(0, HubEndpoint.FilePath);
        // Twenty seconds give the session time to notice the loss and register again;
        // SingleOrDefault takes the only link, whatever it is attached to.
        var back = await Until(() => again.Registry.Links().SingleOrDefault(), TimeSpan.FromSeconds(20));
        Assert.Equal(Environment.ProcessId, back.Info.Pid);

        // Cancelling ends the session, which deregisters, so the new HUB is left with no links.
        end.Cancel();
        await session;
        Assert.Empty(again.Registry.Links());
        await again.StopAsync();
    }

    [Fact]
    public async Task Hub_forwards_model_physical_and_results_requests_to_the_link()
    {
        var hub = HubServer.Start(0, HubEndpoint.FilePath);
        var consumer = new Consumer(hub);
        var mcId = consumer.Registry.RegisterMc(new RegisterMcReq { Name = "MC", Pid = 1 }).RegistrationId;
        var app = new SmallModelApp();
        // With results and physical sources given, the link advertises physical-stream/1, as
        // checked below.
        var service = new HubLinkDataService(app, SourceRole.Remote, app.Progress, _ => { }, new Results(), null, new Physical());
        var options = new HubLinkSessionOptions
        {
            Topology = LinkTopology.ConnectOrCreate, HostPid = Environment.ProcessId, McId = mcId,
            Policy = new LinkLifetimePolicy { EndWithModelCoordinator = true },
        };
        // With EndWithModelCoordinator the session ends once its MC deregisters, which the end of
        // this test waits for.
        var session = HubLinkSession.RunAsync(service, options, null, CancellationToken.None);
        var link = await Until(() => hub.Registry.Links().SingleOrDefault(l => l.AttachedMcId == mcId));
        Assert.Equal(new[] { "physical-stream/1" }, link.Info.Capabilities);
        // Calls through this client carry the link id in a header, which tells the HUB which link
        // to forward them to.
        var data = consumer.LinkData(link.RegistrationId);

        // The whole model: progress first, the XML in 64 KiB packets, the id map last.
        var answer = await ReadAll(data.GetModel(new GetModelReq { CountryCode = CountryCode.Cen, RequestedItems = RequestedItemsType.ActiveView }));
        // Progress arrives before any packet, from the stage SmallModelApp reports.
        Assert.Equal(GetModelResp.ContentOneofCase.Progress, answer[0].ContentCase);
        var packets = answer.Where(r => r.ContentCase == GetModelResp.ContentOneofCase.Packet).ToList();
        Assert.True(packets.Count > 1);
        // Every packet but the last is exactly 65536 bytes, and the 2000-point XML needs more than
        // one.
        Assert.All(packets.SkipLast(1), p => Assert.Equal(64 * 1024, p.Packet.Data.Length));
        Assert.Equal(SmallModelApp.PointCount, ModelOf(packets).Point3D.Count);
        Assert.Equal(GetModelResp.ContentOneofCase.IdMap, answer[^1].ContentCase);
        Assert.Equal(8, answer[^1].IdMap.NextIomId);
        Assert.Equal((OpenCountryCode)8, app.Country);
        // The app records what the request asked for, and the values are checked after the call.
        Assert.Equal(PluginRequested.ActiveView, app.Requested);

        // A selection: one point per requested item; items of no known type count as members for a BIM link.
        var selection = new GetModelForSelectionReq { CountryCode = CountryCode.Fr };
        // One group with two items: one typed as a node, one with no type.
        selection.Groups.Add(new BimItemsGroup { Id = 4, Type = RequestedItemsType.InsertedSelected, Items = { new BimItemId { Id = 3, Type = BimItemType.Node }, new BimItemId { Id = 9 } } });
        answer = await ReadAll(data.GetModelForSelection(selection));
        // One point per item gives two points.
        Assert.Equal(2, ModelOf(answer.Where(r => r.ContentCase == GetModelResp.ContentOneofCase.Packet)).Point3D.Count);
        // The untyped item reaches the app as a member.
        Assert.Equal(new[] { BIMItemType.Node, BIMItemType.Member }, app.Groups.Single().Items.Select(i => i.Type));

        // A refusal reaches the consumer with its code.
        var refused = await Assert.ThrowsAsync<RpcException>(() => ReadAll(data.GetModelForSelection(new GetModelForSelectionReq())));
        Assert.Equal(StatusCode.FailedPrecondition, refused.StatusCode);
        Assert.Equal(LinkErrorCode.ProjectChanged, LinkError.Parser.ParseFrom(refused.Trailers.GetValueBytes("link-error-bin")).Code);

        // Physical items by id, then the scope end naming what the source did not have.
        var physical = new GetPhysicalModelReq { NativeIds = new NativeIdsScope() };
        // Asks for m1, which the source holds, and p9, which it does not.
        physical.NativeIds.Items.Add(new NativeRef { Kind = PhysicalKind.Member, NativeId = "m1" });
        physical.NativeIds.Items.Add(new NativeRef { Kind = PhysicalKind.Plate, NativeId = "p9" });
        var items = await ReadAll(data.GetPhysicalModel(physical));
        Assert.Equal("m1", items[0].Member.NativeId);
        // The last reply is the scope end, listing p9 as missing.
        Assert.Equal("p9", items[^1].ScopeEnd.Missing.Single().NativeId);

        // 1D results of the requested members.
        var results = new GetMember1DResultsReq { Members = { new BimItemId { Id = 3, Type = BimItemType.Member }, new BimItemId { Id = 7, Type = BimItemType.Member } } };
        // Results come back per member, in request order.
        Assert.Equal(new[] { 3, 7 }, (await ReadAll(data.GetMember1DResultsTyped(results))).Select(r => r.MemberId));

        // The Model Coordinator leaves: the session ends and deregisters.
        consumer.Registry.Deregister(new DeregisterReq { RegistrationId = mcId });
        // Deregistering the MC must end the session within ten seconds, as the policy asks.
        await session.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Empty(hub.Registry.Links());
        consumer.Dispose();
        await hub.StopAsync();
    }

    [Fact]
    public void HostInstanceMutex_refuses_a_second_instance_for_the_same_host()
    {
        // Mutexes are keyed by host name and pid, so the same name with another pid does not
        // collide.
        var pid = Environment.ProcessId;
        using (var first = HostInstanceMutex.TryAcquire("Part096", pid))
        {
            Assert.NotNull(first);
            // A second acquire for the same host and pid fails while the first is held.
            Assert.Null(HostInstanceMutex.TryAcquire("Part096", pid));
            using var otherHost = HostInstanceMutex.TryAcquire("Part096", pid + 1);
            Assert.NotNull(otherHost);
        }

        // Disposing the first frees the host for a new holder.
        using var afterwards = HostInstanceMutex.TryAcquire("Part096", pid);
        Assert.NotNull(afterwards);
    }

    private static async Task<T> Until<T>(Func<T> probe, TimeSpan? timeout = null) where T : class
    {
        // Ten seconds unless the caller passes another timeout.
        var deadline = DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(10));
        while (DateTime.UtcNow < deadline)
        {
            // Returns the first non-null probe result, checking every 50 ms.
            if (probe() is { } found) return found;
            await Task.Delay(50);
        }

        // Reached only when the deadline passes with nothing found.
        throw new TimeoutException("The HUB never saw it.");
    }

    private static async Task<List<T>> ReadAll<T>(AsyncServerStreamingCall<T> call)
    {
        // The call is disposed once its stream is read to the end or a read throws.
        using (call)
        {
            var all = new List<T>();
            while (await call.ResponseStream.MoveNext(CancellationToken.None)) all.Add(call.ResponseStream.Current);
            return all;
        }
    }

    private static OpenModel ModelOf(IEnumerable<GetModelResp> packets)
    {
        // All packet bytes are joined before decoding, since a packet boundary can fall inside a
        // multi-byte UTF-8 character.
        var xml = Encoding.UTF8.GetString(packets.SelectMany(p => p.Packet.Data.ToByteArray()).ToArray());
        return (OpenModel)new XmlSerializer(typeof(OpenModel)).Deserialize(new StringReader(xml));
    }

    /// <summary>A Model Coordinator's side of the HUB: its registry client and the forwarded data service.</summary>
    private sealed class Consumer : IDisposable
    {
        private readonly Channel _channel;

        public Consumer(HubServer hub)
        {
            // A plain-text channel to the HUB's target, shared by the registry client and every
            // link data client.
            _channel = new Channel(hub.Target, ChannelCredentials.Insecure);
            Registry = new HubRegistry.HubRegistryClient(_channel);
        }

        public HubRegistry.HubRegistryClient Registry { get; }

        /// <summary>
        /// The interceptor adds the link header to every call made through the returned client.
        /// </summary>
        public LinkDataService.LinkDataServiceClient LinkData(string linkId) =>
            new(_channel.Intercept(headers => { headers.Add(LinkDataForwarder.LinkHeader, linkId); return headers; }));

        /// <summary>
        /// Blocks until the channel has shut down.
        /// </summary>
        public void Dispose() => _channel.ShutdownAsync().Wait();
    }

    /// <summary>A host with a model of points: the active selection exports many, a selection one per item.</summary>
    private sealed class SmallModelApp : IApplicationBIM, IBimIdMapAccess
    {
        public const int PointCount = 2000;

        public HubProgressRelay Progress { get; } = new();
        public OpenCountryCode Country { get; private set; }
        public PluginRequested Requested { get; private set; }
        public List<BIMItemsGroup> Groups { get; private set; }
        /// <summary>
        /// Three exported entries; ImportIdMap appends to the same list.
        /// </summary>
        private readonly List<(int iomId, string stableToken)> _ids = [(3, "beam-a"), (7, "beam-b"), (5, "column-c")];

        public Task<string> GetActiveSelectionModelXMLAsync(OpenCountryCode countryCode, PluginRequested requestedType)
        {
            (Country, Requested) = (countryCode, requestedType);
            // Reports stage 1 of 2, so the HUB has progress to send ahead of the model.
            Progress.SetStageLocalised(1, 2, LocalisedMessage.ProcessObjects);
            return Task.FromResult(Xml(PointCount));
        }

        public Task<string> GetModelForSelectionXMLAsync(OpenCountryCode countryCode, List<BIMItemsGroup> items)
        {
            // An empty selection is treated as a changed project, which the refusal check relies
            // on.
            if (items.Count == 0)
            {
                throw new LinkFailureException(LinkFailureCode.ProjectChanged, "The project was changed.");
            }

            Groups = items;
            // One point per item, across all groups.
            return Task.FromResult(Xml(items.Sum(g => g.Items.Count)));
        }

        public string GetApplicationName() => "Small model";

        public List<BIMItemId> GetActiveSelection() => [];

        public Task SelectAsync(List<BIMItemId> items) => Task.CompletedTask;

        public IReadOnlyCollection<(int iomId, string stableToken)> ExportIdMap() => _ids;

        public void ImportIdMap(IEnumerable<(int iomId, string stableToken)> entries) => _ids.AddRange(entries);

        /// <summary>
        /// Point i lies at (i, 2i, 0.5) and is named P followed by i, with ids from 1 to points.
        /// </summary>
        private static string Xml(int points)
        {
            var model = new OpenModel();
            for (var i = 1; i <= points; i++) model.Point3D.Add(new Point3D { Id = i, Name = "P" + i, X = i, Y = 2 * i, Z = 0.5 });
            var text = new StringWriter();
            new XmlSerializer(typeof(OpenModel)).Serialize(text, model);
            return text.ToString();
        }
    }

    /// <summary>Holds one member, m1.</summary>
    private sealed class Physical : IPhysicalModelSource
    {
        /// <summary>
        /// Reads with an empty request, so the active selection yields nothing.
        /// </summary>
        public IEnumerable<PhysicalItem> ReadActiveSelection(CountryCode country, CancellationToken ct) => Read([], country, ct);

        /// <summary>
        /// Only members with native id m1 are found; anything else is left out, for the scope end
        /// to name as missing.
        /// </summary>
        public IEnumerable<PhysicalItem> Read(IReadOnlyList<NativeRef> requested, CountryCode country, CancellationToken ct) =>
            requested.Where(r => r.Kind == PhysicalKind.Member && r.NativeId == "m1")
                .Select(r => new PhysicalItem { Member = new Member { NativeId = r.NativeId, Name = "B1" } });
    }

    /// <summary>One element per member, two sections of six values under load case 1.</summary>
    private sealed class Results : IMember1DResultsSource
    {
        /// <summary>
        /// Member 3 gives element 30 with 2 sections of 6 values, 12 zeros in all.
        /// </summary>
        public IEnumerable<Member1DResultsItem> StreamResults(List<BIMItemsGroup> requestedItems) =>
            requestedItems.SelectMany(g => g.Items).Select(i => new Member1DResultsItem
            {
                MemberId = i.Id,
                Elements = { new Element1DResultsItem { ElementId = i.Id * 10, SectionCount = 2, ValueCountInSection = 6, PositionsOnElement = { 0, 1 }, Values = { new float[12] } } },
            });
    }
}
