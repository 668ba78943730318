/*
 * Integration tests for the multiplayer server. A host wrapper starts the real server on Kestrel,
 * with its auth mode taken from environment variables, and the tests drive it over REST and a
 * SignalR hub. Start sets the variables before the factory builds the host, and DisposeAsync
 * clears them after the factory is disposed. Because of this, tests touching them share one xUnit
 * collection. Hub events are buffered in unbounded channels and read with a ten-second limit. The
 * tests cover option validation, diffs and snapshots, presence and locks under a controlled clock,
 * sharing routes, and presence moving between projects.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using System.Threading.Channels;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using PrideZa.Multiplayer.Contracts;
using PrideZa.Multiplayer.Server.Core.Auth;
using PrideZa.Multiplayer.Server.Core.Sharing;
using PrideZa.Multiplayer.Server.Core.Storage;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// The multiplayer server host (PrideZa.Multiplayer.Server.Host) started on Kestrel at 127.0.0.1 on a free
/// port, with the auth mode taken from the MULTIPLAYER__AUTH* variables as the host reads them at start.
/// Tests that set those variables share the "Multiplayer server" collection, so they never run side by side.
/// </summary>
internal sealed class MultiplayerTestHost : IAsyncDisposable
{
    /// <summary>
    /// This key both configures the LocalDev host and signs tokens in Token, so the two must match
    /// for tokens to be accepted.
    /// </summary>
    public const string DevKey = "part017-test-dev-signing-key-0123456789abcdef";

    private readonly WebApplicationFactory<Program> _factory;

    public Uri Url { get; }

    private MultiplayerTestHost(WebApplicationFactory<Program> factory, Uri url)
    {
        _factory = factory;
        Url = url;
    }

    /// <param name="mode">"disabled" (with the anonymous opt-in) or "localdev" (with <see cref="DevKey"/>).</param>
    public static MultiplayerTestHost Start(string mode, Action<IServiceCollection> services = null)
    {
        // The variables must be set before the factory is created, because the host reads them at
        // start. The anonymous opt-in is set only for disabled mode and the dev key only for
        // localdev. Passing null removes a variable.
        Environment.SetEnvironmentVariable(MultiplayerAuthOptions.ModeVariable, mode);
        Environment.SetEnvironmentVariable(MultiplayerAuthOptions.AllowAnonymousVariable, mode == "disabled" ? "true" : null);
        Environment.SetEnvironmentVariable("MULTIPLAYER__AUTH_DEVKEY", mode == "localdev" ? DevKey : null);
        var factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
        {
            builder.UseSetting("Logging:LogLevel:Default", "Warning");
            if (services != null)
            {
                builder.ConfigureTestServices(services);
            }
        });
        // Port 0 lets the OS choose a free port. The bound address is read back after StartServer,
        // so Url points at the real listener.
        factory.UseKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, 0));
        factory.StartServer();
        var address = factory.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        // The trailing slash makes relative paths such as "api/..." resolve under the address
        // instead of replacing its last segment.
        return new MultiplayerTestHost(factory, new Uri(address.TrimEnd('/') + "/"));
    }

    /// <summary>A LocalDev token for <paramref name="user"/> (sub) with the e-mail <paramref name="user"/>@<paramref name="domain"/>.</summary>
    public static string Token(string user, string domain = "acme.test") => new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
    {
        Issuer = new MultiplayerAuthOptions().DevIssuer,
        Subject = new ClaimsIdentity(new[] { new Claim("sub", user), new Claim("email", $"{user}@{domain}") }),
        Expires = DateTime.UtcNow.AddMinutes(10),
        SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(DevKey)), SecurityAlgorithms.HmacSha256),
    });

    /// <summary>
    /// Without a token no Authorization header is sent, which is how the tests call as an anonymous
    /// user.
    /// </summary>
    public HttpClient Http(string token = null)
    {
        var http = new HttpClient { BaseAddress = Url };
        if (token != null)
        {
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }
        return http;
    }

    /// <summary>
    /// A given token is supplied through AccessTokenProvider. StartAsync is awaited so callers can
    /// invoke hub methods at once.
    /// </summary>
    public async Task<HubConnection> HubAsync(string token = null)
    {
        var hub = new HubConnectionBuilder()
            .WithUrl(new Uri(Url, "hubs/sync"), o => { if (token != null) o.AccessTokenProvider = () => Task.FromResult(token); })
            .Build();
        await hub.StartAsync();
        return hub;
    }

    /// <summary>
    /// The factory is disposed first so the host stops before its variables go. Clearing them keeps
    /// later tests from inheriting this auth mode.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        await _factory.DisposeAsync();
        Environment.SetEnvironmentVariable(MultiplayerAuthOptions.ModeVariable, null);
        Environment.SetEnvironmentVariable(MultiplayerAuthOptions.AllowAnonymousVariable, null);
        Environment.SetEnvironmentVariable("MULTIPLAYER__AUTH_DEVKEY", null);
    }
}

/// <summary>
/// Tests in this collection never run in parallel with each other, which the shared process
/// environment requires.
/// </summary>
[CollectionDefinition("Multiplayer server")]
public sealed class MultiplayerServerCollection;

[Collection("Multiplayer server")]
public class Part017MultiplayerServerTests
{
    /// <summary>
    /// Upper bound on every wait for a hub event, so a missing message fails the test instead of
    /// hanging it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>Every message of one hub event, in arrival order.</summary>
    private static ChannelReader<T> Listen<T>(HubConnection hub, string method)
    {
        // The handler is attached before anything is invoked, so early messages are buffered
        // rather than lost. TryWrite on an unbounded channel never blocks the hub's callback.
        var channel = Channel.CreateUnbounded<T>();
        hub.On<T>(method, value => channel.Writer.TryWrite(value));
        return channel.Reader;
    }

    /// <summary>
    /// Returns the next buffered message, or throws TimeoutException after Wait.
    /// </summary>
    private static async Task<T> Next<T>(ChannelReader<T> reader) => await reader.ReadAsync().AsTask().WaitAsync(Wait);

    /// <summary>LockChanged carries its change as JSON (web defaults), read as the client reads it.</summary>
    private static async Task<LockChange> NextLockChange(ChannelReader<string> reader) =>
        JsonSerializer.Deserialize<LockChange>(await Next(reader), new JsonSerializerOptions(JsonSerializerDefaults.Web));

    /// <summary>
    /// The mode is accepted with surrounding spaces and in any case shown. "yes" does not count as
    /// the anonymous opt-in. Production without an authority, localdev without a dev key, and no
    /// mode at all must all refuse.
    /// </summary>
    [Theory]
    [InlineData("disabled", "true", null, null, MultiplayerAuthMode.Disabled)]
    [InlineData(" LocalDev ", null, null, "key", MultiplayerAuthMode.LocalDev)]
    [InlineData("production", null, "https://login.example.test", null, MultiplayerAuthMode.Production)]
    [InlineData("disabled", "yes", null, null, null)] // no explicit opt-in
    [InlineData(null, null, null, null, null)] // no default mode
    [InlineData("production", null, null, null, null)] // no authority: Validate refuses
    [InlineData("localdev", null, null, null, null)] // no dev key: Validate refuses
    public void Auth_options_from_environment_start_only_a_complete_mode(string mode, string allowAnonymous, string authority, string devKey, MultiplayerAuthMode? expected)
    {
        // Every variable is set, null ones included, so values left by other tests cannot leak
        // into a case. The finally block clears them all again.
        Environment.SetEnvironmentVariable(MultiplayerAuthOptions.ModeVariable, mode);
        Environment.SetEnvironmentVariable(MultiplayerAuthOptions.AllowAnonymousVariable, allowAnonymous);
        Environment.SetEnvironmentVariable("MULTIPLAYER__AUTH_AUTHORITY", authority);
        Environment.SetEnvironmentVariable("MULTIPLAYER__AUTH_DEVKEY", devKey);
        try
        {
            // What the host does first.
            MultiplayerAuthOptions Start()
            {
                var options = MultiplayerAuthOptions.FromEnvironment();
                options.Validate();
                return options;
            }

            if (expected is null)
            {
                // The exception may come from FromEnvironment or from Validate. The case only
                // requires that starting is refused.
                Assert.Throws<InvalidOperationException>(Start);
            }
            else
            {
                Assert.Equal(expected, Start().Mode);
            }
        }
        finally
        {
            foreach (var name in new[] { MultiplayerAuthOptions.ModeVariable, MultiplayerAuthOptions.AllowAnonymousVariable, "MULTIPLAYER__AUTH_AUTHORITY", "MULTIPLAYER__AUTH_DEVKEY" })
            {
                Environment.SetEnvironmentVariable(name, null);
            }
        }
    }

    [Fact]
    public async Task Snapshot_and_diffs_through_REST_with_auth_disabled()
    {
        await using var host = MultiplayerTestHost.Start("disabled");
        using var http = host.Http();

        // Bulk operations are stamped in order with versions 1 and 2 and with the project id from
        // the route. The second one has no payload and is still accepted.
        var bulk = await http.PostAsJsonAsync("api/projects/p1/bulk", new[]
        {
            new SyncOperation { OperationId = "o1", EntityType = "Beam", EntityId = "1", Kind = "update", Payload = "{}" },
            new SyncOperation { OperationId = "o2", EntityType = "Beam", EntityId = "2", Kind = "update" },
        });
        var stamped = await bulk.Content.ReadFromJsonAsync<List<SyncOperation>>();
        Assert.Equal(new long[] { 1, 2 }, stamped.Select(o => o.ServerVersion));
        Assert.All(stamped, o => Assert.Equal("p1", o.ProjectId));

        // from=1 returns only the operations after version 1, which leaves o2.
        var since1 = await http.GetFromJsonAsync<List<SyncOperation>>("api/projects/p1/diffs?from=1");
        Assert.Equal("o2", Assert.Single(since1).OperationId);

        Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync("api/projects/p1/snapshot")).StatusCode);
        // Version 0 means "as of now": stored at 2, and the log up to 2 folds into it.
        (await http.PostAsJsonAsync("api/projects/p1/snapshot", new ProjectSnapshot { ProjectId = "other", State = "S" })).EnsureSuccessStatusCode();
        // The posted ProjectId "other" is replaced by the route's p1. The snapshot takes version
        // 2, the latest stamped one, so diffs from 0 are then empty.
        var snapshot = await http.GetFromJsonAsync<ProjectSnapshot>("api/projects/p1/snapshot");
        Assert.Equal(("p1", 2L, "S"), (snapshot.ProjectId, snapshot.ServerVersion, snapshot.State));
        Assert.Empty(await http.GetFromJsonAsync<List<SyncOperation>>("api/projects/p1/diffs?from=0"));
    }

    [Fact]
    public async Task Hub_presence_locks_and_diffs_with_auth_disabled()
    {
        // The lambda captures the local clock, so advancing it later moves the registry's time
        // without waiting. The last singleton registration of LockRegistry is the one resolved.
        var clock = DateTimeOffset.UtcNow;
        await using var host = MultiplayerTestHost.Start("disabled", services => services.AddSingleton(new LockRegistry(now: () => clock)));
        await using var ann = await host.HubAsync();
        await using var ben = await host.HubAsync();
        // Listeners go on the second connection before any join, so it can receive what the first
        // one sends.
        var presence = Listen<string>(ben, "ReceivePresence");
        var diffs = Listen<SyncOperation>(ben, "ReceiveDiff");
        var lockChanges = Listen<string>(ben, "LockChanged");
        // Both connections join p1 before any presence, lock or diff, and the second is then
        // expected to receive them.
        await ann.InvokeAsync("JoinProject", "p1");
        await ben.InvokeAsync("JoinProject", "p1");

        await ann.InvokeAsync("AnnouncePresence", "p1", "{\"id\":\"ann\",\"name\":\"Ann\"}");
        Assert.Contains("\"Ann\"", await Next(presence));

        // A lock is keyed by project, entity type and entity id. A second caller on the same key
        // is refused and told who holds it.
        var granted = await ann.InvokeAsync<LockResult>("AcquireLock", "p1", "Beam", "7", "ann", "Ann");
        Assert.True(granted.Acquired);
        Assert.Equal(LockChangeKind.Acquired, (await NextLockChange(lockChanges)).Kind);
        var refused = await ben.InvokeAsync<LockResult>("AcquireLock", "p1", "Beam", "7", "ben", "Ben");
        Assert.False(refused.Acquired);
        Assert.Equal("Ann", refused.Holder.UserName);

        // Released: Ben gets it.
        await ann.InvokeAsync("ReleaseLock", "p1", "Beam", "7");
        Assert.Equal(LockChangeKind.Released, (await NextLockChange(lockChanges)).Kind);
        Assert.True((await ben.InvokeAsync<LockResult>("AcquireLock", "p1", "Beam", "7", "ben", "Ben")).Acquired);
        Assert.False((await ann.InvokeAsync<LockResult>("AcquireLock", "p1", "Beam", "7", "ann", "Ann")).Acquired);
        // Ben falls silent for the TTL: his lock lapses and Ann takes it over.
        clock += LockRegistry.DefaultTtl;
        var takeover = await ann.InvokeAsync<LockResult>("AcquireLock", "p1", "Beam", "7", "ann", "Ann");
        Assert.Equal((true, "Ann"), (takeover.Acquired, takeover.Holder.UserName));

        // This project has no earlier diffs, so SubmitDiff stamps this one as version 1 and the
        // second connection receives it so.
        await ann.InvokeAsync("SubmitDiff", new SyncOperation { OperationId = "d1", ProjectId = "p1", OriginClientId = "ann", EntityType = "Beam", EntityId = "7", Kind = "update", Payload = "x" });
        var received = await Next(diffs);
        Assert.Equal(("d1", 1L), (received.OperationId, received.ServerVersion));
    }

    [Fact]
    public async Task Sharing_routes_with_localdev_tokens_and_refusals_without_identity()
    {
        // The injected directory lists two people and answers no caller e-mail. The people-suggest
        // results further down are drawn from this list.
        var directory = new DirectoryOf(new DirectoryUser("bob", "Bob Stone", "bob@acme.test"), new DirectoryUser("dave", "Dave Acme", "dave@acme.test"));
        await using var host = MultiplayerTestHost.Start("localdev", services => services.AddSingleton<ILicenseDirectoryClient>(directory));
        // The third token's e-mail is in another domain, which the company-visibility checks below
        // rely on.
        string alice = MultiplayerTestHost.Token("alice"), bob = MultiplayerTestHost.Token("bob"), carol = MultiplayerTestHost.Token("carol", "other.test");
        using var asAlice = host.Http(alice);
        using var asBob = host.Http(bob);
        using var asCarol = host.Http(carol);
        using var anonymous = host.Http();

        // No identity: refused where LocalDev requires one.
        Assert.Equal(HttpStatusCode.Forbidden, (await anonymous.GetAsync("api/projects/p1/snapshot")).StatusCode);
        await using (var stranger = await host.HubAsync())
        {
            // A connection without a token can still connect, but invoking JoinProject is refused
            // with a HubException.
            await Assert.ThrowsAsync<HubException>(() => stranger.InvokeAsync("JoinProject", "p1"));
        }

        // Bob's own channel hears the invitation; the address comes from his token, not the argument.
        await using var bobHub = await host.HubAsync(bob);
        var pushed = Listen<string>(bobHub, "ReceiveInvitation");
        await bobHub.InvokeAsync("RegisterUser", "someone-else@acme.test");

        // The invitation covers two addresses in two domains. Without a token the POST is
        // Forbidden, and with the owner's token it creates one invitation per address.
        var invite = new InviteRequest { ProjectId = "p1", ProjectName = "Tower", From = new ShareUser { Id = "alice", Email = "alice@acme.test", Name = "Alice" }, Emails = { "bob@acme.test", "carol@other.test" }, Role = "Editor" };
        Assert.Equal(HttpStatusCode.Forbidden, (await anonymous.PostAsJsonAsync("api/sharing/invite", invite)).StatusCode);
        var created = await (await asAlice.PostAsJsonAsync("api/sharing/invite", invite)).Content.ReadFromJsonAsync<List<ShareInvitation>>();
        Assert.Equal(2, created.Count);
        Assert.Contains("bob@acme.test", await Next(pushed));

        // The email query names another person, yet exactly one invitation returns, so the list
        // follows the token's address and ignores the argument.
        var bobsInvitation = Assert.Single(await asBob.GetFromJsonAsync<List<ShareInvitation>>("api/sharing/invitations?email=carol@other.test"));
        var carolsInvitation = created.Single(i => i.Email == "carol@other.test");
        // Accepting an invitation addressed to someone else is Forbidden, while invitees may
        // accept or decline their own. A declined one drops out of the list.
        Assert.Equal(HttpStatusCode.Forbidden, (await asBob.PostAsJsonAsync($"api/sharing/invitations/{carolsInvitation.Id}/accept", new ShareUser { Name = "Bob" })).StatusCode);
        (await asBob.PostAsJsonAsync($"api/sharing/invitations/{bobsInvitation.Id}/accept", new ShareUser { Name = "Bob" })).EnsureSuccessStatusCode();
        (await asCarol.PostAsJsonAsync($"api/sharing/invitations/{carolsInvitation.Id}/decline", new { })).EnsureSuccessStatusCode();
        Assert.Empty(await asCarol.GetFromJsonAsync<List<ShareInvitation>>("api/sharing/invitations"));

        // userId is ignored in the same way. The caller gets their own project, with the accepted
        // role and the owner.
        var mine = Assert.Single(await asBob.GetFromJsonAsync<List<UserProjectInfo>>("api/sharing/projects/mine?userId=alice"));
        Assert.Equal(("p1", "Tower", "Editor", "alice"), (mine.ProjectId, mine.ProjectName, mine.MyRole, mine.Owner.Id));

        // Company visibility reaches Alice's domain and no other.
        (await asAlice.PostAsJsonAsync("api/sharing/visibility", new SetVisibilityRequest { ProjectId = "p1", Visibility = "Company", ProjectName = "Tower", Owner = new ShareUser { Id = "alice", Email = "alice@acme.test" } })).EnsureSuccessStatusCode();
        // The domain query names the other domain, but the result follows the caller's own. The
        // same-domain member sees p1, and the other-domain user sees nothing.
        Assert.Equal("p1", Assert.Single(await asBob.GetFromJsonAsync<List<CompanyProjectInfo>>("api/sharing/projects/company?domain=other.test")).ProjectId);
        Assert.Empty(await asCarol.GetFromJsonAsync<List<CompanyProjectInfo>>("api/sharing/projects/company?domain=acme.test"));

        // People-suggest leaves out who is already a member.
        var suggested = await asAlice.GetFromJsonAsync<List<SuggestedPerson>>("api/sharing/people-suggest?q=acme&projectId=p1");
        // The query matches both directory people, and the one already a member of p1 is left out.
        // The initials come from the directory name.
        Assert.Equal(("dave", "DA"), (Assert.Single(suggested).Id, suggested[0].Initials));

        // A caller who is not the owner is refused a role change, while the owner's change is
        // accepted and shows in the project's access list.
        Assert.Equal(HttpStatusCode.Forbidden, (await asCarol.PostAsJsonAsync("api/sharing/projects/p1/access/role", new ChangeRoleRequest { UserId = "bob", Role = "Viewer" })).StatusCode);
        (await asAlice.PostAsJsonAsync("api/sharing/projects/p1/access/role", new ChangeRoleRequest { UserId = "bob", Role = "Viewer" })).EnsureSuccessStatusCode();
        var sharing = await asBob.GetFromJsonAsync<ProjectSharing>("api/sharing/projects/p1");
        Assert.Equal("Viewer", sharing.Access.Single(a => a.User.Id == "bob").Role);

        (await asAlice.DeleteAsync("api/sharing/projects/p1/access?userId=bob")).EnsureSuccessStatusCode();
        Assert.Empty(await asBob.GetFromJsonAsync<List<UserProjectInfo>>("api/sharing/projects/mine"));

        // An unanswered invitation revoked by the owner is gone for its invitee.
        await asAlice.PostAsJsonAsync("api/sharing/invite", new InviteRequest { ProjectId = "p1", From = invite.From, Emails = { "carol@other.test" } });
        // A new invitation to a user who declined earlier appears again, so a decline does not
        // block later invitations.
        Assert.Single(await asCarol.GetFromJsonAsync<List<ShareInvitation>>("api/sharing/invitations"));
        (await asAlice.DeleteAsync("api/sharing/projects/p1/invitations?email=carol@other.test")).EnsureSuccessStatusCode();
        Assert.Empty(await asCarol.GetFromJsonAsync<List<ShareInvitation>>("api/sharing/invitations"));
    }

    [Fact]
    public void Presence_moves_with_a_connection_that_joins_another_project()
    {
        // Joining a second project with the same connection id moves the user there, and Leave by
        // connection id removes them wherever they are.
        var presence = new PresenceRegistry();
        presence.Join("p1", "c1", new ShareUser { Id = "ann", Name = "Ann" });
        presence.Join("p2", "c1", new ShareUser { Id = "ann", Name = "Ann" });

        Assert.Empty(presence.GetUsers("p1"));
        presence.Leave("c1");
        Assert.Empty(presence.GetUsers("p2"));
    }

    /// <summary>A licence directory that knows the given people and nobody's e-mail behind a token.</summary>
    private sealed class DirectoryOf(params DirectoryUser[] users) : ILicenseDirectoryClient
    {
        public Task<IReadOnlyList<DirectoryUser>> GetLicenseUsersAsync(string bearerToken, CancellationToken cancellationToken) => Task.FromResult<IReadOnlyList<DirectoryUser>>(users);

        public Task<string> GetCallerEmailAsync(string bearerToken, CancellationToken cancellationToken) => Task.FromResult<string>(null);
    }
}
