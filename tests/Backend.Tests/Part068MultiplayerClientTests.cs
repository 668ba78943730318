/*
 * Runs the multiplayer client against a started server host, covering presence, locks,
 * version-ordered delivery, offline resend with a conflict prompt, snapshot catch-up and the
 * sharing REST client. It then checks ReorderingBuffer, ConflictResolver and SyncQueue in process.
 * Each server session is a Peer, which gives one VersionTracker to both its transport and its
 * SyncQueue and acts as its own applier and conflict prompt. Events and applied operations are fed
 * into unbounded channels, so a test awaits them in order with Next, which gives up after Wait
 * instead of hanging.
 */
using System.Text;
using System.Text.Json;
using System.Threading.Channels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Client.Models;
using PrideZa.Multiplayer.Client.Pipeline;
using PrideZa.Multiplayer.Client.Pipeline.Strategies;
using PrideZa.Multiplayer.Client.Serialization;
using PrideZa.Multiplayer.Client.Transport;
using PrideZa.Multiplayer.Contracts;
using PrideZa.Multiplayer.Server.Core.Sharing;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// The multiplayer client (part 068) against the started server host of part 017 (<see cref="MultiplayerTestHost"/>),
/// built as a host add-in builds it: transport, Collector, SyncQueue and MultiplayerClient over one VersionTracker.
/// </summary>
[Collection("Multiplayer server")]
public class Part068MultiplayerClientTests
{
    /// <summary>
    /// Bounds every Next and the wait for Synced, so a lost message fails the test instead of
    /// blocking it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>
    /// ServerVersion is not set here; the versions the tests check on arrival (1, 2, 3) are
    /// assigned along the way.
    /// </summary>
    private static SyncOperation Op(string id, string origin, string entityType, string entityId, string payload) => new()
    {
        OperationId = id, OriginClientId = origin, EntityType = entityType, EntityId = entityId, Kind = "update", Payload = payload,
    };

    /// <summary>
    /// WaitAsync throws TimeoutException once Wait passes without an item arriving.
    /// </summary>
    private static async Task<T> Next<T>(ChannelReader<T> reader) => await reader.ReadAsync().AsTask().WaitAsync(Wait);

    /// <summary>
    /// The handler writes into an unbounded channel, so events that arrive before the test reads
    /// them are kept in order.
    /// </summary>
    private static ChannelReader<T> Listen<T>(Action<Action<T>> subscribe)
    {
        var channel = Channel.CreateUnbounded<T>();
        subscribe(value => channel.Writer.TryWrite(value));
        return channel.Reader;
    }

    /// <summary>One session of the add-in: it applies what arrives and keeps its local edit on every prompted conflict.</summary>
    private sealed class Peer : IOperationApplier, IConflictPrompt, IAsyncDisposable
    {
        private readonly Channel<SyncOperation> _applied = Channel.CreateUnbounded<SyncOperation>();

        public Peer(Uri server, string clientId, long baseline = 0, string token = null, params IConflictStrategy[] strategies)
        {
            // The tracker starts at baseline, the last server version this peer already holds, for
            // example the version of a snapshot it opened.
            var versions = new VersionTracker();
            versions.Reset(baseline);
            // With no token, no access token provider is passed.
            Transport = new SignalRSyncTransport(server.AbsoluteUri, NullLogger<SignalRSyncTransport>.Instance, versions,
                token == null ? null : () => Task.FromResult(token));
            Collector = new Collector(Transport);
            // The Peer is passed twice: once as the IOperationApplier and once as the
            // IConflictPrompt. clientId tells its own echoes apart from others' operations.
            var queue = new SyncQueue(new ReorderingBuffer(baseline), new ConflictResolver(strategies), versions, Collector, this, this, clientId);
            Client = new MultiplayerClient(Transport, Collector, queue);
        }

        public SignalRSyncTransport Transport { get; }

        public Collector Collector { get; }

        public MultiplayerClient Client { get; }

        public ChannelReader<SyncOperation> Applied => _applied.Reader;

        public List<PendingConflict> Conflicts { get; } = new();

        public Task ApplyAsync(SyncOperation operation)
        {
            // TryWrite on an unbounded channel does not block, so the apply path never waits on
            // the test.
            _applied.Writer.TryWrite(operation);
            return Task.CompletedTask;
        }

        public bool Resolve(PendingConflict conflict)
        {
            // The lock guards the list, since Resolve can run on the client's thread while the
            // test reads Conflicts.
            lock (Conflicts)
            {
                Conflicts.Add(conflict);
            }
            return false;
        }

        /// <summary>
        /// Only the client is disposed here.
        /// </summary>
        public ValueTask DisposeAsync() => Client.DisposeAsync();
    }

    [Fact]
    public async Task Presence_announced_by_one_client_reaches_the_other()
    {
        await using var host = MultiplayerTestHost.Start("disabled");
        await using var ann = new Peer(host.Url, "ann");
        await using var ben = new Peer(host.Url, "ben");
        // The listener is attached before either client connects, so an early announcement is not
        // missed.
        var presence = Listen<string>(h => ben.Transport.PresenceReceived += h);
        await ann.Client.ConnectAsync("p1");
        await ben.Client.ConnectAsync("p1");

        await ann.Transport.RegisterUserAsync("ann@acme.test");
        // The announcement is a JSON string, and Ben receives the room as a serialized list.
        await ann.Transport.AnnouncePresenceAsync("{\"id\":\"ann\",\"name\":\"Ann\"}");

        // Web defaults read camelCase names, so Name binds to the name property of the payload.
        var room = JsonSerializer.Deserialize<List<ShareUser>>(await Next(presence), new JsonSerializerOptions(JsonSerializerDefaults.Web));
        Assert.Equal("Ann", Assert.Single(room).Name);
    }

    [Fact]
    public async Task A_lock_refuses_a_second_user_until_released()
    {
        await using var host = MultiplayerTestHost.Start("disabled");
        await using var ann = new Peer(host.Url, "ann");
        await using var ben = new Peer(host.Url, "ben");
        // Ben listens before connecting, so Ann's acquire is seen as the first change.
        var changes = Listen<LockChange>(h => ben.Transport.LockChanged += h);
        await ann.Client.ConnectAsync("p1");
        await ben.Client.ConnectAsync("p1");

        Assert.True((await ann.Transport.AcquireLockAsync("Beam", "7", "ann", "Ann")).Acquired);
        var acquired = await Next(changes);
        Assert.Equal((LockChangeKind.Acquired, "Ann"), (acquired.Kind, acquired.Lock.UserName));
        var refused = await ben.Transport.AcquireLockAsync("Beam", "7", "ben", "Ben");
        // The refusal reports the current holder, Ann, rather than only failing.
        Assert.Equal((false, "Ann"), (refused.Acquired, refused.Holder.UserName));

        await ann.Transport.ReleaseLockAsync("Beam", "7");
        // Ben sees the release before his second acquire.
        Assert.Equal(LockChangeKind.Released, (await Next(changes)).Kind);
        Assert.True((await ben.Transport.AcquireLockAsync("Beam", "7", "ben", "Ben")).Acquired);
    }

    [Fact]
    public async Task A_diff_reaches_the_other_client_in_version_order_and_the_senders_echo_is_dropped()
    {
        await using var host = MultiplayerTestHost.Start("disabled");
        await using var ann = new Peer(host.Url, "ann");
        await using var ben = new Peer(host.Url, "ben");
        await ann.Client.ConnectAsync("p1");
        await ben.Client.ConnectAsync("p1");

        // A change made while a remote op is applied is not sent back.
        using (ServerWriteScope.Enter())
        {
            // Inside ServerWriteScope the collector returns false and sends nothing, so a0 never
            // gets a version and a1 becomes v1.
            Assert.False(await ann.Collector.SubmitLocalAsync(Op("a0", "ann", "Beam", "1", "0")));
        }
        await ann.Client.SubmitLocalAsync(Op("a1", "ann", "Beam", "1", "1"));
        await ann.Client.SubmitLocalAsync(Op("a2", "ann", "Beam", "1", "2"));

        var first = await Next(ben.Applied);
        var second = await Next(ben.Applied);
        // Versions 1 and 2 confirm that a0 took no version, and the order shows Ben receives them
        // in sequence.
        Assert.Equal(("a1", 1L, "a2", 2L), (first.OperationId, first.ServerVersion, second.OperationId, second.ServerVersion));

        // Ann's queue releases v3 only after v1 and v2, her own echoes, which it does not apply.
        await ben.Client.SubmitLocalAsync(Op("b1", "ben", "Beam", "2", "B"));
        // The first operation Ann applies is Ben's b1, so her echoes of a1 and a2 were consumed
        // without being applied.
        var fromBen = await Next(ann.Applied);
        Assert.Equal(("b1", 3L), (fromBen.OperationId, fromBen.ServerVersion));
        // After taking v1 to v3 in order, Ann's client reports Synced.
        Assert.Equal(ConnectionState.Synced, ann.Client.State);
    }

    [Fact]
    public async Task Edits_that_failed_offline_are_resent_after_reconnect_and_a_conflict_is_prompted()
    {
        await using var host = MultiplayerTestHost.Start("disabled");
        await using var ann = new Peer(host.Url, "ann");
        // The ManualMergeStrategy makes Beam conflicts prompt Ben. Node has no strategy, so b2
        // raises no prompt.
        await using var ben = new Peer(host.Url, "ben", strategies: new ManualMergeStrategy("Beam"));
        await ann.Client.ConnectAsync("p1");
        await ben.Client.ConnectAsync("p1");

        await ben.Transport.DisconnectAsync();
        // Both submits throw while disconnected; by the test's name they are resent after
        // reconnect.
        await Assert.ThrowsAnyAsync<Exception>(() => ben.Client.SubmitLocalAsync(Op("b1", "ben", "Beam", "1", "B")));
        await Assert.ThrowsAnyAsync<Exception>(() => ben.Client.SubmitLocalAsync(Op("b2", "ben", "Node", "5", "B")));
        Assert.Equal(ConnectionState.Lost, ben.Client.State);
        // a1 edits Beam 1, the entity of Ben's pending b1, and takes version 1.
        await ann.Client.SubmitLocalAsync(Op("a1", "ann", "Beam", "1", "A"));

        // Ben's catch-up brings a1 onto his pending b1: he is prompted, keeps b1 and sends it again; b2 follows
        // once he is Synced.
        await ben.Client.ConnectAsync("p1");
        // b1 and b2 may reach Ann in either order, hence the sort before comparing.
        var received = new[] { await Next(ann.Applied), await Next(ann.Applied) };
        Assert.Equal(new[] { "b1", "b2" }, received.Select(o => o.OperationId).Order());
        var conflict = Assert.Single(ben.Conflicts);
        // Ben's pending b1 is the local side and Ann's a1 the remote side of the single prompt.
        Assert.Equal(("b1", "a1"), (conflict.Local.OperationId, conflict.Remote.OperationId));
        // Ben reports Synced once his send of b2 returns, which may come after Ann has b2.
        await Task.Run(async () => { while (ben.Client.State != ConnectionState.Synced) await Task.Delay(10); }).WaitAsync(Wait);

        // Ben applied neither a1 (kept local) nor his own echoes: the next op he applies is a2.
        await ann.Client.SubmitLocalAsync(Op("a2", "ann", "Node", "6", "A"));
        // a2 arriving first at Ben shows that a1 and his own resent echoes were skipped.
        Assert.Equal("a2", (await Next(ben.Applied)).OperationId);
    }

    [Fact]
    public async Task A_late_client_starts_from_the_saved_snapshot_and_catches_up_the_diffs_after_it()
    {
        await using var host = MultiplayerTestHost.Start("disabled");
        using var http = host.Http();
        await using var ann = new Peer(host.Url, "ann");
        await ann.Client.ConnectAsync("p1");
        // a1 takes version 1, so the snapshot posted next is stamped 1.
        await ann.Client.SubmitLocalAsync(Op("a1", "ann", "Beam", "1", "1"));

        // The snapshot travels in the client's wire format.
        var body = new StringContent(SyncSerializer.Serialize(new ProjectSnapshot { ProjectId = "p1", State = "S1" }), Encoding.UTF8, "application/json");
        (await http.PostAsync("api/projects/p1/snapshot", body)).EnsureSuccessStatusCode();
        var snapshot = SyncSerializer.DeserializeSnapshot(await http.GetStringAsync("api/projects/p1/snapshot"));
        // The server stamps the snapshot with its current version, 1, which no field of the posted
        // body sets.
        Assert.Equal((1L, "S1"), (snapshot.ServerVersion, snapshot.State));
        // a2 takes version 2, after the snapshot.
        await ann.Client.SubmitLocalAsync(Op("a2", "ann", "Beam", "1", "2"));

        // Ben opens the snapshot, then GET diffs?from=1 on connect replays only a2.
        await using var ben = new Peer(host.Url, "ben", snapshot.ServerVersion);
        // Ben's Peer starts from the snapshot's version 1, so catch-up skips a1. The listener is
        // attached before he connects.
        var updated = Listen<string>(h => ben.Transport.SnapshotUpdated += h);
        await ben.Client.ConnectAsync("p1");
        var caughtUp = await Next(ben.Applied);
        Assert.Equal(("a2", 2L), (caughtUp.OperationId, caughtUp.ServerVersion));

        await ann.Transport.NotifySnapshotUpdatedAsync();
        // The notice carries the project id.
        Assert.Equal("p1", await Next(updated));
    }

    [Fact]
    public async Task Sharing_through_the_sharing_client_with_localdev_tokens()
    {
        // The directory lists Bob and Dave as license users and knows no caller e-mail.
        var directory = new People(new DirectoryUser("bob", "Bob Stone", "bob@acme.test"), new DirectoryUser("dave", "Dave Acme", "dave@acme.test"));
        // The host runs in localdev mode with this directory registered.
        await using var host = MultiplayerTestHost.Start("localdev", services => services.AddSingleton<ILicenseDirectoryClient>(directory));
        // Each client sends a fixed token for one user, minted by MultiplayerTestHost.Token, with
        // acme.test as the default domain.
        SharingApiClient As(string user, string domain = "acme.test")
        {
            var token = MultiplayerTestHost.Token(user, domain);
            return new SharingApiClient(host.Url, () => Task.FromResult(token), NullLogger.Instance);
        }
        SharingApiClient alice = As("alice"), bob = As("bob"), carol = As("carol", "other.test"), dave = As("dave");
        var aliceUser = new ShareUser { Id = "alice", Name = "Alice", Email = "alice@acme.test" };

        // Bob's invitation-only channel, keyed by the e-mail in his token.
        var bobToken = MultiplayerTestHost.Token("bob");
        // This transport joins no project; it only opens Bob's user channel.
        await using var bobChannel = new SignalRSyncTransport(host.Url.AbsoluteUri, NullLogger<SignalRSyncTransport>.Instance, accessTokenProvider: () => Task.FromResult(bobToken));
        var pushed = Listen<string>(h => bobChannel.InvitationReceived += h);
        await bobChannel.ConnectForUserChannelAsync("bob@acme.test");

        // Bob is online on his channel and gets a push. Carol, in another domain, is only found by
        // a later query.
        await alice.InviteAsync(new InviteRequest { ProjectId = "p1", ProjectName = "Tower", From = aliceUser, Emails = { "bob@acme.test", "carol@other.test" }, Role = "Editor" });
        Assert.Contains("Tower", await Next(pushed));

        var invitation = Assert.Single(await bob.GetInvitationsAsync("bob@acme.test"));
        await bob.AcceptInvitationAsync(invitation.Id, new ShareUser { Name = "Bob" });
        var carolsInvitation = Assert.Single(await carol.GetInvitationsAsync("carol@other.test"));
        await carol.DeclineInvitationAsync(carolsInvitation.Id);
        // A declined invitation no longer appears in Carol's list.
        Assert.Empty(await carol.GetInvitationsAsync("carol@other.test"));
        var mine = Assert.Single(await bob.GetMyProjectsAsync("bob", "bob@acme.test"));
        // Accepting gives Bob the role named in the invitation.
        Assert.Equal(("p1", "Editor"), (mine.ProjectId, mine.MyRole));

        await alice.SetVisibilityAsync(new SetVisibilityRequest { ProjectId = "p1", Visibility = "Company", ProjectName = "Tower", Owner = aliceUser });
        // Company visibility shows p1 to Dave in acme.test.
        Assert.Equal("p1", Assert.Single(await dave.GetCompanyProjectsAsync("acme.test")).ProjectId);
        // Carol's token is from other.test, so asking for acme.test's projects yields nothing.
        Assert.Empty(await carol.GetCompanyProjectsAsync("acme.test"));
        // Of the directory's Bob and Dave, only Dave comes back while Bob holds access to p1.
        Assert.Equal("dave", Assert.Single(await alice.SuggestPeopleAsync("acme", "p1")).Id);

        await alice.ChangeRoleAsync("p1", new ChangeRoleRequest { UserId = "bob", Role = "Viewer" });
        // Bob sees his own new role.
        Assert.Equal("Viewer", (await bob.GetProjectSharingAsync("p1")).Access.Single(a => a.User.Id == "bob").Role);
        // A refused read comes back as null.
        Assert.Null(await carol.GetProjectSharingAsync("p1"));

        await alice.RemoveAccessAsync("p1", "bob");
        // Once his access is removed, p1 is gone from Bob's list.
        Assert.Empty(await bob.GetMyProjectsAsync("bob", "bob@acme.test"));
    }

    [Fact]
    public async Task Sharing_changes_fail_when_the_server_cannot_be_reached()
    {
        // A port that was free a moment ago: nothing listens there.
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        // Port 0 lets the system choose a free port, which is read and then released.
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var client = new SharingApiClient(new Uri($"http://127.0.0.1:{port}/"), () => Task.FromResult("token"), NullLogger.Instance);

        // Unlike the refused read above, which returns null, a failed change surfaces as
        // HttpRequestException.
        await Assert.ThrowsAsync<HttpRequestException>(() => client.InviteAsync(new InviteRequest { ProjectId = "p1", Emails = { "bob@acme.test" } }));
        await Assert.ThrowsAsync<HttpRequestException>(() => client.RemoveAccessAsync("p1", "bob"));
    }

    private sealed class People(params DirectoryUser[] users) : ILicenseDirectoryClient
    {
        public Task<IReadOnlyList<DirectoryUser>> GetLicenseUsersAsync(string bearerToken, CancellationToken cancellationToken) => Task.FromResult<IReadOnlyList<DirectoryUser>>(users);

        /// <summary>
        /// Returns a null e-mail for any caller.
        /// </summary>
        public Task<string> GetCallerEmailAsync(string bearerToken, CancellationToken cancellationToken) => Task.FromResult<string>(null);
    }

    // ---- rules of the pipeline, in process --------------------------------------------------------------

    /// <param name="arrivals">Op ids in arrival order; the number they start with is the server version.</param>
    /// <param name="released">What each arrival releases, "|" between arrivals.</param>
    [Theory]
    [InlineData(0, "2,1,3", "|1 2|3")] // a gap holds 2 until 1 arrives
    [InlineData(0, "1,1b,0", "1||")] // a repeat and an unversioned op are dropped
    [InlineData(5, "5,7,6", "||6 7")] // the baseline and below are dropped
    [InlineData(0, "3,2,3b,1", "|||1 2 3b")] // a later copy of a buffered version replaces it
    public void ReorderingBuffer_releases_contiguous_versions_only(long baseline, string arrivals, string released)
    {
        var buffer = new ReorderingBuffer(baseline);
        // The server version is the id's leading digits: "1b" reads as 1, "3b" as 3 and "0" as 0.
        var actual = arrivals.Split(',').Select(id =>
            string.Join(" ", buffer.Accept(new SyncOperation { OperationId = id, ServerVersion = long.Parse(new string(id.TakeWhile(char.IsDigit).ToArray())) }).Select(o => o.OperationId)));
        // Traced for "2,1,3": 2 waits for 1 and releases nothing, 1 releases "1 2", and 3 releases
        // "3", giving "|1 2|3".
        Assert.Equal(released, string.Join("|", actual));
    }

    [Fact]
    public void ReorderingBuffer_reports_a_stall_from_when_the_gap_opened()
    {
        var now = DateTime.UnixEpoch;
        // The stall limit is five seconds, read from the injected clock, so the test moves time by
        // hand.
        var buffer = new ReorderingBuffer(0, TimeSpan.FromSeconds(5), () => now);
        buffer.Accept(new SyncOperation { ServerVersion = 2 });
        now += TimeSpan.FromSeconds(3);
        // Another buffered op at three seconds does not restart the clock, which counts from when
        // the gap opened.
        buffer.Accept(new SyncOperation { ServerVersion = 3 });
        Assert.False(buffer.IsStalled());
        now += TimeSpan.FromSeconds(2);
        // At exactly five seconds the buffer reports a stall, so the limit is inclusive.
        Assert.True(buffer.IsStalled());

        buffer.RestartStallClock();
        Assert.False(buffer.IsStalled());
        // Reset(3) drops the held versions 2 and 3, so nothing is left to stall on even ten
        // seconds later.
        buffer.Reset(3);
        now += TimeSpan.FromSeconds(10);
        Assert.Equal((4L, 0, false), (buffer.NextExpectedVersion, buffer.PendingCount, buffer.IsStalled()));
    }

    /// <param name="manual">Entity types given to a ManualMergeStrategy; "*" gives one without types (the fallback).</param>
    [Theory]
    [InlineData("Beam", "Beam", true, ConflictResolution.RequiresUserInput)]
    [InlineData("Beam", "Beam", false, ConflictResolution.NoConflict)]
    [InlineData("Beam", "Node", true, ConflictResolution.TakeRemote)] // unmapped: last write wins
    [InlineData("*", "Node", true, ConflictResolution.RequiresUserInput)] // an untyped strategy replaces the fallback
    public void ConflictResolver_picks_the_strategy_of_the_remote_entity_type(string manual, string entityType, bool localPending, ConflictResolution expected)
    {
        // "*" builds a strategy with no entity types; otherwise the listed types are used.
        IConflictStrategy[] strategies = manual switch
        {
            "*" => [new ManualMergeStrategy()],
            _ => [new ManualMergeStrategy(manual.Split(','))],
        };
        var resolver = new ConflictResolver(strategies);
        // A null local means no local edit of that entity is pending.
        var local = localPending ? Op("l", "me", entityType, "1", "L") : null;
        Assert.Equal(expected, resolver.Resolve(Op("r", "you", entityType, "1", "R"), local));
    }

    /// <summary>
    /// Ben's edit is still unconfirmed when Ann's earlier one reaches him: the prompt decides. Taking the remote
    /// value applies it and sends it again under a fresh id; keeping the local one sends Ben's edit again.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task A_prompted_conflict_reasserts_the_remote_value_or_resends_the_local_one(bool takeRemote)
    {
        // DeferDeliveries holds deliveries until FlushDeliveries, so Ben submits b1 before a1
        // reaches him.
        var bus = new InMemorySyncBus { DeferDeliveries = true };
        await using var ann = new InMemorySyncTransport(bus, "ann");
        await ann.ConnectAsync("p1");
        var transport = new InMemorySyncTransport(bus, "ben");
        var collector = new Collector(transport);
        var session = new Session(takeRemote);
        // The queue gets the Session twice, as applier and as prompt, and "ben" as its client id.
        var queue = new SyncQueue(new ReorderingBuffer(), new ConflictResolver([new ManualMergeStrategy("Beam")]), new VersionTracker(), collector, session, session, "ben");
        await using var ben = new MultiplayerClient(transport, collector, queue);
        await ben.ConnectAsync("p1");

        // a1 takes version 1.
        await ann.SubmitAsync(Op("a1", "ann", "Beam", "7", "A"));
        // b1 takes version 2.
        await ben.SubmitLocalAsync(Op("b1", "ben", "Beam", "7", "B"));
        bus.FlushDeliveries();
        // Waits until Ben's queue has finished applying what the flush delivered.
        await ben.WaitForApplyToEndAsync();

        var conflict = Assert.Single(session.Conflicts);
        // The conflict is the first and only one waiting for a prompt.
        Assert.Equal(("b1", "a1", 1, 1), (conflict.Local.OperationId, conflict.Remote.OperationId, conflict.QueueIndex, conflict.QueueTotal));
        // The diffs after version 2 hold only the resend, as version 3.
        var resent = Assert.Single(bus.GetDiffs("p1", 2));
        // Both choices send under Ben's id.
        Assert.Equal("ben", resent.OriginClientId);
        if (takeRemote)
        {
            Assert.Equal("a1", Assert.Single(session.Applied).OperationId);
            Assert.Equal("A", resent.Payload);
            // The fresh id keeps the resend from being taken as a repeat of a1.
            Assert.NotEqual("a1", resent.OperationId);
        }
        else
        {
            Assert.Empty(session.Applied);
            // Keeping his edit resends b1 under its own id with its payload.
            Assert.Equal(("b1", "B"), (resent.OperationId, resent.Payload));
        }
        // After the resend Ben is not marked as diverged.
        Assert.False(ben.IsDiverged);
    }

    private sealed class Session(bool takeRemote) : IOperationApplier, IConflictPrompt
    {
        /// <summary>
        /// Applied and Conflicts record every call, so the test can count them.
        /// </summary>
        public List<SyncOperation> Applied { get; } = new();

        public List<PendingConflict> Conflicts { get; } = new();

        public Task ApplyAsync(SyncOperation operation)
        {
            Applied.Add(operation);
            return Task.CompletedTask;
        }

        public bool Resolve(PendingConflict conflict)
        {
            Conflicts.Add(conflict);
            // true takes the remote value and false keeps the local edit, as the theory's two
            // cases assert.
            return takeRemote;
        }
    }
}
