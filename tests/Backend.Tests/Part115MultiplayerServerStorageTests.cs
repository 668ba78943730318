/*
 * Runs the S3 and DynamoDB project and sharing stores against a local emulator, not a live
 * service. MotoServerFixture starts the emulator once per test class, waits until it answers, and
 * hands out S3 and DynamoDB clients bound to it. Each test creates its own bucket and table under
 * fresh GUID names, so tests sharing the server do not see each other's data. HookedS3 and
 * HookedDynamo wrap those clients to inject a concurrent call at a chosen moment, or to force
 * small query pages. With these, the tests check version stamping, gap-aware diff pulls, claim
 * races and paginated reads.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using Amazon.S3;
using PrideZa.Multiplayer.Contracts;
using PrideZa.Multiplayer.Server.Storage;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// A local S3 + DynamoDB emulator for the 115 stores: python's moto server (in this machine's image),
/// started on 127.0.0.1 on a free port and ended by its own process id.
/// </summary>
public sealed class MotoServerFixture : IDisposable
{
    private readonly Process _process;

    public IAmazonS3 S3 { get; }

    public IAmazonDynamoDB Dynamo { get; }

    public MotoServerFixture()
    {
        int port;
        // Binding to port 0 lets the OS pick a free port. Disposing the listener at the end of
        // this block releases the port so the emulator can bind to it.
        using (var probe = new TcpListener(IPAddress.Loopback, 0))
        {
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
        }

        _process = Process.Start(new ProcessStartInfo("python3", $"-m moto.server -H 127.0.0.1 -p {port}")
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        })!;
        // The output streams are redirected, so they are read asynchronously into empty handlers.
        // Otherwise an unread pipe could fill up and stall the child process.
        _process.OutputDataReceived += (_, _) => { };
        _process.ErrorDataReceived += (_, _) => { };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();

        var url = $"http://127.0.0.1:{port}";
        using (var http = new HttpClient { Timeout = TimeSpan.FromSeconds(2) })
        {
            // Polls for up to 30 seconds, every 100 ms. Each probe has its own 2-second HTTP
            // timeout, so a hung request cannot block the loop past that.
            var until = DateTime.UtcNow.AddSeconds(30);
            while (true)
            {
                try
                {
                    // Connection refusals and probe timeouts while the server is still booting are
                    // swallowed, and the loop tries again.
                    if (http.GetAsync(url + "/moto-api/").GetAwaiter().GetResult().IsSuccessStatusCode) break;
                }
                catch (HttpRequestException) { }
                catch (TaskCanceledException) { }
                // A process that has already exited will never answer, so the loop fails at once
                // instead of waiting out the deadline. Dispose runs before the throw because xUnit
                // will not dispose a fixture whose constructor failed.
                if (_process.HasExited || DateTime.UtcNow > until)
                {
                    Dispose();
                    throw new InvalidOperationException("moto server did not start on " + url);
                }
                Thread.Sleep(100);
            }
        }

        // The emulator only needs some credentials and a signing region, so fixed test values are
        // used. Path-style addressing keeps the bucket name in the URL path, since the endpoint is
        // a bare IP address.
        var credentials = new BasicAWSCredentials("test", "test");
        S3 = new AmazonS3Client(credentials, new AmazonS3Config { ServiceURL = url, ForcePathStyle = true, AuthenticationRegion = "us-east-1" });
        Dynamo = new AmazonDynamoDBClient(credentials, new AmazonDynamoDBConfig { ServiceURL = url, AuthenticationRegion = "us-east-1" });
    }

    public void Dispose()
    {
        // Kill is skipped when the process has already exited, which is the case when the
        // constructor gave up on a dead server.
        if (!_process.HasExited)
        {
            _process.Kill();
            _process.WaitForExit(5000);
        }
        _process.Dispose();
    }
}

/// <summary>
/// IClassFixture gives every test in this class the same emulator instance, so each test isolates
/// itself through GUID-named buckets and tables.
/// </summary>
public class Part115MultiplayerServerStorageTests : IClassFixture<MotoServerFixture>
{
    private readonly MotoServerFixture _aws;

    public Part115MultiplayerServerStorageTests(MotoServerFixture aws) => _aws = aws;

    /// <summary>
    /// Every table has a string PK hash key and an SK range key. Each tuple adds a global secondary
    /// index with a hash key and an optional range key, where a null Range means a hash-only index.
    /// </summary>
    private string NewTable(params (string Index, string Hash, string Range)[] indexes)
    {
        var name = "t" + Guid.NewGuid().ToString("N");
        var attributes = new List<AttributeDefinition> { new("PK", ScalarAttributeType.S), new("SK", ScalarAttributeType.S) };
        var gsis = new List<GlobalSecondaryIndex>();
        foreach (var (index, hash, range) in indexes)
        {
            var schema = new List<KeySchemaElement> { new(hash, KeyType.HASH) };
            if (range != null) schema.Add(new KeySchemaElement(range, KeyType.RANGE));
            // Declares each key attribute only once, even when several indexes reuse it. For the
            // sharing table this gives six definitions: PK, SK, Visibility, OwnerDomain, Email and
            // InviteId.
            foreach (var a in schema.Where(a => attributes.All(d => d.AttributeName != a.AttributeName)))
                attributes.Add(new AttributeDefinition(a.AttributeName, ScalarAttributeType.S));
            gsis.Add(new GlobalSecondaryIndex { IndexName = index, KeySchema = schema, Projection = new Projection { ProjectionType = ProjectionType.ALL } });
        }
        _aws.Dynamo.CreateTableAsync(new CreateTableRequest
        {
            TableName = name,
            KeySchema = [new("PK", KeyType.HASH), new("SK", KeyType.RANGE)],
            AttributeDefinitions = attributes,
            GlobalSecondaryIndexes = gsis.Count > 0 ? gsis : null,
            BillingMode = BillingMode.PAY_PER_REQUEST,
        }).GetAwaiter().GetResult();
        return name;
    }

    /// <summary>
    /// All ops are in project p1 from client c1; only the operation id and the entity vary.
    /// </summary>
    private static SyncOperation Op(string id, string entity) =>
        new() { OperationId = id, ProjectId = "p1", OriginClientId = "c1", EntityType = "Member", EntityId = entity, Kind = "update", Payload = "{}" };

    [Fact]
    public void ProjectStore_StampsOps_PullsDiffs_AndCompactsIntoSnapshot()
    {
        var bucket = "b" + Guid.NewGuid().ToString("N");
        _aws.S3.PutBucketAsync(bucket).GetAwaiter().GetResult();
        var store = new S3ProjectStore(_aws.S3, bucket, _aws.Dynamo, NewTable());

        Assert.Null(store.GetSnapshot("p1"));
        Assert.Empty(store.GetDiffs("p1", 0));
        // Appends are numbered from a per-project counter starting at 1. GetDiffs(p, n) returns
        // the ops stamped above n, so a pull from 1 yields only o2.
        Assert.Equal(1, store.Append(Op("o1", "m1")).ServerVersion);
        Assert.Equal(2, store.Append(Op("o2", "m2")).ServerVersion);
        Assert.Equal(new[] { "o1", "o2" }, store.GetDiffs("p1", 0).Select(o => o.OperationId));
        Assert.Equal(new[] { "o2" }, store.GetDiffs("p1", 1).Select(o => o.OperationId));

        // A snapshot saved at version 0 is stamped with the counter and folds the ops below it away.
        var snapshot = new ProjectSnapshot { ProjectId = "p1", State = "state@2" };
        store.SaveSnapshot(snapshot);
        // SaveSnapshot changes the snapshot object it is given, so the caller sees the stamped
        // version.
        Assert.Equal(2, snapshot.ServerVersion);
        Assert.Empty(store.GetDiffs("p1", 0));
        Assert.Equal(3, store.Append(Op("o3", "m1")).ServerVersion);
        var saved = store.GetSnapshot("p1");
        Assert.Equal(("state@2", 2L), (saved.State, saved.ServerVersion));
        Assert.Equal(new[] { 3L }, store.GetDiffs("p1", saved.ServerVersion).Select(o => o.ServerVersion));
        Assert.Equal(3, store.CurrentVersion("p1"));
    }

    [Fact]
    public void ProjectStore_DiffPull_StopsBelowAnOpNotYetLanded_AndStartsAboveTheSnapshot()
    {
        var bucket = "b" + Guid.NewGuid().ToString("N");
        _aws.S3.PutBucketAsync(bucket).GetAwaiter().GetResult();
        var table = NewTable();
        var hooked = new HookedS3(_aws.S3);
        // Both stores share one bucket and table. Only the writer goes through HookedS3, so the
        // hook fires during the writer's append and not during the appends it makes itself.
        var writer = new S3ProjectStore(hooked, bucket, _aws.Dynamo, table);
        var store = new S3ProjectStore(_aws.S3, bucket, _aws.Dynamo, table);
        store.Append(Op("o1", "m1"));

        // o2 is stamped v2; before its object lands, o3 is stored as v3 and a client pulls above v1.
        IReadOnlyList<SyncOperation> pulled = null;
        // The hook runs after o2 has its version but before o2's object is written. Inside it, o3
        // lands as v3 and a pull from v1 sees v2 missing. The expected empty result shows the pull
        // stops below the gap rather than returning v3 and skipping v2.
        hooked.BeforeNextPut = () => { store.Append(Op("o3", "m3")); pulled = store.GetDiffs("p1", 1); };
        Assert.Equal(2, writer.Append(Op("o2", "m2")).ServerVersion);
        Assert.Empty(pulled);
        Assert.Equal(new[] { 2L, 3L }, store.GetDiffs("p1", 1).Select(o => o.ServerVersion));

        // Ops folded into a snapshot are no gap: a pull from below it gets the ops above it.
        store.SaveSnapshot(new ProjectSnapshot { ProjectId = "p1", State = "state@2", ServerVersion = 2 });
        // The snapshot covers up to v2, so a pull from 0 starts above it and returns only v3.
        Assert.Equal(new[] { 3L }, store.GetDiffs("p1", 0).Select(o => o.ServerVersion));
    }

    /// <summary>Runs a hook just before the next object PUT, as a concurrent writer would.</summary>
    private sealed class HookedS3(IAmazonS3 s3) : AmazonS3Client(new BasicAWSCredentials("test", "test"),
        new AmazonS3Config { ServiceURL = s3.Config.ServiceURL, ForcePathStyle = true, AuthenticationRegion = "us-east-1" })
    {
        public Action BeforeNextPut;

        public override Task<Amazon.S3.Model.PutObjectResponse> PutObjectAsync(Amazon.S3.Model.PutObjectRequest request, CancellationToken cancellationToken = default)
        {
            // The hook is taken and cleared before it runs, so it fires exactly once even if the
            // hook itself sends a put through this client.
            var hook = BeforeNextPut;
            BeforeNextPut = null;
            hook?.Invoke();
            return base.PutObjectAsync(request, cancellationToken);
        }
    }

    /// <summary>Runs a hook right after the next GetItem, and can cap every query page at a given size.</summary>
    private sealed class HookedDynamo(IAmazonDynamoDB dynamo) : AmazonDynamoDBClient(new BasicAWSCredentials("test", "test"),
        new AmazonDynamoDBConfig { ServiceURL = dynamo.Config.ServiceURL, AuthenticationRegion = "us-east-1" })
    {
        public Action AfterNextGet;
        public int? PageSize;

        public override async Task<GetItemResponse> GetItemAsync(GetItemRequest request, CancellationToken cancellationToken = default)
        {
            // The hook runs only after the read has completed, so the caller goes on with a result
            // that the hook's writes have already made stale.
            var response = await base.GetItemAsync(request, cancellationToken);
            var hook = AfterNextGet;
            AfterNextGet = null;
            hook?.Invoke();
            return response;
        }

        public override Task<QueryResponse> QueryAsync(QueryRequest request, CancellationToken cancellationToken = default)
        {
            // A null PageSize leaves the request's limit unset. A value of 1 forces one item per
            // page, so a reader that ignored continuation keys would miss items.
            request.Limit = PageSize;
            return base.QueryAsync(request, cancellationToken);
        }
    }

    private string NewSharingTable() => NewTable(
        ("Visibility-OwnerDomain-index", "Visibility", "OwnerDomain"),
        ("Email-index", "Email", null),
        ("InviteId-index", "InviteId", null));

    private DynamoSharingStore NewSharingStore() => new(_aws.Dynamo, NewSharingTable());

    /// <summary>
    /// Ann and Bob have different email domains, which the company-visibility test relies on.
    /// </summary>
    private static readonly ShareUser Ann = new() { Id = "u-ann", Name = "Ann", Email = "ann@firm.example" };
    private static readonly ShareUser Bob = new() { Id = "u-bob", Name = "Bob", Email = "bob@other.example" };

    [Fact]
    public void SharingStore_InviteAcceptRoleAndRemoval()
    {
        var store = NewSharingStore();
        // Ownership can be claimed only once: Bob's later claim on the same project fails.
        Assert.True(store.TryClaimOwnership("p1", Ann));
        Assert.False(store.TryClaimOwnership("p1", Bob));

        var sent = store.Invite(new InviteRequest { ProjectId = "p1", ProjectName = "Tower", From = Ann, Emails = ["Bob@other.example", "cy@other.example"], Role = "Editor" });
        Assert.Equal(2, sent.Count);
        // Bob's address was already invited with different capitals, so a repeat invite sends
        // nothing. This shows duplicates are matched regardless of case.
        Assert.Empty(store.Invite(new InviteRequest { ProjectId = "p1", From = Ann, Emails = ["bob@other.example"], Role = "Editor" }));
        var bobsInvite = Assert.Single(store.GetInvitationsFor("bob@other.example"));
        Assert.False(store.CanAccess("p1", Bob.Id, Bob.Email));

        Assert.Equal(bobsInvite.Id, store.Accept(bobsInvite.Id, Bob).Id);
        // An invitation can be accepted once; the second accept finds nothing and returns null.
        Assert.Null(store.Accept(bobsInvite.Id, Bob));
        Assert.Equal("cy@other.example", store.Decline(sent[1].Id).Email);
        Assert.Empty(store.GetInvitationsFor("bob@other.example"));
        Assert.True(store.CanEdit("p1", Bob.Id));

        var mine = Assert.Single(store.GetProjectsForUser(null, Bob.Email));
        Assert.Equal(("Tower", "Editor", "u-ann", true), (mine.ProjectName, mine.MyRole, mine.Owner.Id, mine.IsShared));

        Assert.True(store.ChangeRole("p1", Bob.Id, "Viewer"));
        Assert.False(store.CanEdit("p1", Bob.Id));
        Assert.True(store.CanAccess("p1", Bob.Id));
        // The owner's role cannot be changed and the owner cannot be removed, so both calls return
        // false.
        Assert.False(store.ChangeRole("p1", Ann.Id, "Viewer"));
        Assert.False(store.RemoveAccess("p1", Ann.Id));
        Assert.True(store.RemoveAccess("p1", Bob.Id));
        Assert.False(store.CanAccess("p1", Bob.Id, Bob.Email));
    }

    [Fact]
    public void SharingStore_CompanyVisibility_OpensProjectToOwnersDomain()
    {
        var store = NewSharingStore();
        store.SetVisibility("p1", "Company", "Tower", Ann);
        store.EnsureOwner("p2", Ann);

        // The domain is matched regardless of case: "FIRM.example" finds Ann's firm.example
        // project. p2 has an owner but no Company visibility, so it is not listed.
        var listed = Assert.Single(store.GetCompanyProjects("FIRM.example"));
        Assert.Equal(("p1", "Tower", "u-ann"), (listed.ProjectId, listed.ProjectName, listed.Owner.Id));
        Assert.True(store.CanAccessCompany("p1", "dee@Firm.Example"));
        Assert.False(store.CanAccessCompany("p1", Bob.Email));
        Assert.False(store.CanAccessCompany("p2", "dee@firm.example"));
    }

    [Fact]
    public void SharingStore_ConcurrentClaims_OnlyTheFirstWins_AndAnUnclaimedRowStaysClaimable()
    {
        var table = NewSharingTable();
        var dynamo = new HookedDynamo(_aws.Dynamo);
        var store = new DynamoSharingStore(dynamo, table);

        // Ann's claim reads the empty project; Bob's claim lands before Ann's write.
        bool bobClaimed = false;
        // Ann's claim reads the project as unowned. Bob's claim then runs inside the hook; the
        // hook is already cleared, so Bob's own read is not hooked. Ann's conditional write then
        // fails against Bob's row.
        dynamo.AfterNextGet = () => bobClaimed = store.TryClaimOwnership("p1", Bob);
        Assert.False(store.TryClaimOwnership("p1", Ann));
        Assert.True(bobClaimed);
        Assert.Equal(("u-bob", "Owner"), (store.GetSharing("p1").Access.Single().User.Id, store.GetSharing("p1").Access.Single().Role));

        // A stored row with no members yet is still claimed, and keeps its name.
        _aws.Dynamo.PutItemAsync(table, new Dictionary<string, AttributeValue>
        {
            ["PK"] = new("p2"), ["SK"] = new("PROJECT"), ["Sharing"] = new("{\"projectId\":\"p2\"}"), ["ProjectName"] = new("Depot"),
        }).GetAwaiter().GetResult();
        Assert.True(store.TryClaimOwnership("p2", Ann));
        Assert.Equal(("Depot", "u-ann"), (store.GetProjectsForUser(Ann.Id, null).Single().ProjectName, store.GetSharing("p2").Access.Single().User.Id));
    }

    [Fact]
    public void SharingStore_CompanyProjectsAndInvitations_SpanningSeveralQueryPages_AreAllReturned()
    {
        // With a page size of 1, the three company projects and three invitations each need
        // several query pages. The results are sorted because query order is not asserted.
        var dynamo = new HookedDynamo(_aws.Dynamo) { PageSize = 1 };
        var store = new DynamoSharingStore(dynamo, NewSharingTable());
        foreach (var project in new[] { "p1", "p2", "p3" })
        {
            store.SetVisibility(project, "Company", project.ToUpperInvariant(), Ann);
            store.Invite(new InviteRequest { ProjectId = project, From = Ann, Emails = [Bob.Email], Role = "Editor" });
        }

        Assert.Equal(new[] { "p1", "p2", "p3" }, store.GetCompanyProjects("firm.example").Select(p => p.ProjectId).OrderBy(p => p));
        Assert.Equal(new[] { "p1", "p2", "p3" }, store.GetInvitationsFor(Bob.Email).Select(i => i.ProjectId).OrderBy(p => p));
    }
}
