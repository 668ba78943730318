using System.Security.Claims;
using System.Text.Json;
using PrideZa.Multiplayer.Contracts;
using PrideZa.Multiplayer.Server.Core.Auth;
using PrideZa.Multiplayer.Server.Core.Sharing;
using PrideZa.Multiplayer.Server.Core.Storage;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;

namespace PrideZa.Multiplayer.Server.Core;

/// <summary>
/// Project sharing admin API (REQ-SHARE). In a verified mode, identity comes from the caller's token; stub mode
/// trusts the request. Invitations also notify online invitees over the shared <see cref="SyncHub"/> using the
/// protocol group names. Every endpoint logs what it acted on, so the server log answers "was this invitation
/// actually processed?".
/// </summary>
[ApiController]
[Route("api/sharing")]
public sealed class SharingController : ControllerBase
{
    /// <summary>
    /// Web defaults: camelCase property names and case-insensitive reading.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    /// <summary>Cap on <see cref="PeopleSuggestService.Suggest"/> output.</summary>
    private const int SuggestMaxResults = 8;

    private readonly ISharingStore _store;
    private readonly IHubContext<SyncHub> _hub;
    private readonly ILicenseDirectoryClient _directory;

    // The effective auth mode decides whether the caller's email is derived from their token or taken from the
    // request (FR-7, §13). In stub mode that last deviation is purely harness convenience.
    private readonly MultiplayerAuthOptions _auth;

    private readonly ILogger<SharingController> _logger;

    public SharingController(ISharingStore store, IHubContext<SyncHub> hub, ILicenseDirectoryClient directory,
                             MultiplayerAuthOptions auth, ILogger<SharingController> logger)
    {
        _store = store;
        _hub = hub;
        _directory = directory;
        _auth = auth;
        _logger = logger;
    }

    /// <summary>The caller's email from their verified identity, or <c>null</c> in stub mode.</summary>
    private string? TrustedEmail() => _auth.Mode != MultiplayerAuthMode.Disabled ? CallerIdentity.Email(User) : null;

    /// <summary>The caller's user id from their identity, if any.</summary>
    private string? TrustedId() => CallerIdentity.Id(User);

    /// <summary>
    /// The caller's email: their verified token claim, else their directory <c>Id</c>. Async only because the
    /// fallback (§13.2) does a directory lookup.
    /// </summary>
    private Task<string?> CallerEmailAsync()
        => CallerIdentity.ResolveEmailAsync(User, CallerIdentity.BearerToken(HttpContext), _directory, HttpContext.RequestAborted);

    /// <summary>Whether the caller owns or may edit the project (invite / remove / revoke / persist).</summary>
    private bool CallerCanManage(string projectId)
    {
        // Stub mode has no verified identity, so every management check passes.
        if (_auth.Mode == MultiplayerAuthMode.Disabled)
        {
            return true;
        }

        var id = TrustedId();
        var email = TrustedEmail();

        // A caller with neither an id nor an email is denied without consulting the store. When
        // only an email is known, the id is passed as an empty string, so the store must match by
        // email.
        return (id is not null || email is not null) && _store.CanEdit(projectId, id ?? string.Empty, email);
    }

    /// <summary>Whether the caller may read the project's permission set — an owner/editor/viewer or anyone at its company.</summary>
    private bool CallerCanRead(string projectId)
    {
        if (_auth.Mode == MultiplayerAuthMode.Disabled)
        {
            return true; // stub mode: no verified identity, so no authorization runs (§13.3)
        }

        var id = TrustedId();
        var email = TrustedEmail();

        // Membership is checked only when an id is known. The company route needs only an email,
        // so a caller known by email alone can still read through it.
        return (id is not null && _store.CanAccess(projectId, id, email)) || (email is not null && _store.CanAccessCompany(projectId, email));
    }

    /// <summary>
    /// Whether the caller may claim the project's owner role or manage it (§10 Q2 + §13). Authorization precedes
    /// the claim: if the body's claimed <paramref name="claimed"/> identity IS the caller's own verified identity
    /// (and the project can be claimed at all — unclaimed or a legacy row, §10 Q2), the claim is allowed; otherwise
    /// the caller must be the owner or an editor. Without this a caller could claim a project for someone else, or —
    /// by post-authentication — claim one that is merely well-known, e.g. a company default with an empty owner (§7.5).
    /// </summary>
    private bool CallerMayClaimOrManage(string projectId, ShareUser claimed)
    {
        // A claim-capable call whose body identity is the caller's own: the claim is harmless to allow and lets
        // the store adopt the project; the matching to that identity then also permits the caller to manage it.
        if (ClaimMatchesToken(claimed) && _store.TryClaimOwnership(projectId, claimed))
        {
            // ClaimMatchesToken runs first and short-circuits, so TryClaimOwnership, which may
            // adopt the project, is never attempted for an identity that is not the caller's. In
            // stub mode the match always holds, so every call attempts the claim.
            return true;
        }

        // Reached when the body identity is someone else's, or when the store refused the claim,
        // for example because the project already has an owner.
        return CallerCanManage(projectId);
    }

    /// <summary>Whether the request's claimed identity is the caller's own verified identity (§13). Ungated in stub mode.</summary>
    private bool ClaimMatchesToken(ShareUser claimed)
    {
        if (_auth.Mode == MultiplayerAuthMode.Disabled)
        {
            return true;
        }

        // A match on either the id or the email is enough. A token with only one of the two can
        // still match.
        return ShareIdentity.SameId(claimed.Id, TrustedId()) || ShareIdentity.SameEmail(claimed.Email, TrustedEmail());
    }

    /// <summary>
    /// Type-ahead for the Invite dialog (FR-22): puts the license directory on the server side. People who already
    /// have access to, or a pending invitation on, the given project are passed to the suggester as already invited.
    /// Answers an empty list for a query shorter than two characters without calling the directory. The caller
    /// authenticates with their license token (§13.2).
    /// </summary>
    [HttpGet("people-suggest")]
    public async Task<ActionResult<IReadOnlyList<SuggestedPerson>>> SuggestPeople(
        [FromQuery] string? q, [FromQuery] string? projectId)
    {
        // The whitespace check comes first, so Trim is never called on null. Length is measured
        // after trimming: " a " counts as 1 and answers empty. q itself is passed to Suggest
        // untrimmed.
        if (string.IsNullOrWhiteSpace(q) || q.Trim().Length < 2)
        {
            return Ok(Array.Empty<SuggestedPerson>());
        }

        var token = CallerIdentity.BearerToken(HttpContext);
        var directory = await _directory.GetLicenseUsersAsync(token, HttpContext.RequestAborted).ConfigureAwait(false);
        var invited = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        if (!string.IsNullOrEmpty(projectId) && CallerCanRead(projectId))
        {
            // Both current members and pending invitees are collected. Anyone already reached
            // through either is passed to the suggester as invited.
            var sharing = _store.GetSharing(projectId);
            foreach (var grant in sharing.Access)
            {
                if (!string.IsNullOrEmpty(grant.User.Email))
                {
                    invited.Add(grant.User.Email);
                }
            }

            foreach (var invitation in sharing.Pending)
            {
                if (!string.IsNullOrEmpty(invitation.Email))
                {
                    invited.Add(invitation.Email);
                }
            }
        }

        var suggestions = PeopleSuggestService.Suggest(q, directory, invited, SuggestMaxResults);
        _logger.LogDebug("[MP-SRV] people-suggest q='{Query}' project {ProjectId} -> {Count} of {DirectorySize} directory user(s).",
            q, projectId ?? "<none>", suggestions.Count, directory.Count);
        return Ok(suggestions);
    }

    [HttpPost("invite")]
    public async Task<ActionResult<IReadOnlyList<ShareInvitation>>> Invite([FromBody] InviteRequest request)
    {
        if (_auth.Mode != MultiplayerAuthMode.Disabled)
        {
            // The inviter is the caller — derived from their token (§13.4); a body address is advisory at most.
            var callerEmail = await CallerEmailAsync().ConfigureAwait(false);
            if (callerEmail is null)
            {
                _logger.LogWarning("[MP-SRV] INVITE DENIED on project {ProjectId}: caller {Caller} has no known address to send from.",
                    request.ProjectId, TrustedId() ?? "<unknown>");
                return Forbid();
            }

            // From must be replaced before CallerMayClaimOrManage runs below. The claim check then
            // compares the caller's own identity rather than the body's, so a body naming another
            // person cannot claim the project for them.
            request.From = CallerIdentity.AsCaller(request.From, User, callerEmail);
        }

        // The Share panel claims a never-shared project's owner role by inviting from it (§10 Q2) — only when the
        // claimed identity is the caller's own (§13). Failing that, the caller must manage (own or edit) the project.
        if (!CallerMayClaimOrManage(request.ProjectId, request.From))
        {
            _logger.LogWarning("[MP-SRV] INVITE DENIED on project {ProjectId}: caller {Caller} cannot manage it (not an owner/editor).",
                request.ProjectId, TrustedEmail() ?? TrustedId() ?? "<unknown>");
            return Forbid();
        }

        _logger.LogInformation("[MP-SRV] INVITE to project {ProjectId} from {From} -> {Emails}",
            request.ProjectId, request.From.Email, string.Join(", ", request.Emails));

        // Only newly created invitations come back. Addresses that already had access or a pending
        // invitation are skipped, so Count can be lower than Emails.Count.
        var created = _store.Invite(request);
        _logger.LogInformation("[MP-SRV] INVITE created {Count} invitation(s) on project {ProjectId} (requested {Requested}; rest already had access or were invited).",
            created.Count, request.ProjectId, request.Emails.Count);

        foreach (var invitation in created)
        {
            // The invitation is sent as a JSON string using the web defaults (camelCase names),
            // not as a hub-serialized object.
            var json = JsonSerializer.Serialize(invitation, JsonOptions);
            _logger.LogInformation("[MP-SRV] INVITE push: invitation {InvitationId} -> channel of {Email} (project {ProjectId}).",
                invitation.Id, invitation.Email, invitation.ProjectId);
            // Each invitee is pushed on their own user group, after the store has already saved
            // the invitations. If a send throws, the invitations stay stored and the response is
            // not sent.
            await _hub.Clients.Group(MultiplayerProtocol.UserGroup(invitation.Email)).SendAsync("ReceiveInvitation", json).ConfigureAwait(false);
        }

        return Ok(created);
    }

    [HttpGet("projects/{projectId}")]
    public ActionResult<ProjectSharing> GetSharing(string projectId)
    {
        if (!CallerCanRead(projectId))
        {
            return Forbid();
        }

        var sharing = _store.GetSharing(projectId);
        _logger.LogDebug("[MP-SRV] GET sharing for project {ProjectId} -> {AccessCount} member(s), {PendingCount} pending.",
            projectId, sharing.Access.Count, sharing.Pending.Count);
        return Ok(sharing);
    }

    /// <summary>
    /// The projects the caller may open. The parameters are ignored in a verified mode, where the
    /// caller is taken from their token.
    /// </summary>
    [HttpGet("projects/mine")]
    public ActionResult<IReadOnlyList<UserProjectInfo>> GetMyProjects([FromQuery] string? userId, [FromQuery] string? email)
    {
        // In verified mode the query parameters are ignored. Either value may be null, and the
        // store receives it as is.
        var callerUserId = _auth.Mode == MultiplayerAuthMode.Disabled ? userId : TrustedId();
        var callerEmail = _auth.Mode == MultiplayerAuthMode.Disabled ? email : TrustedEmail();
        var projects = _store.GetProjectsForUser(callerUserId, callerEmail);
        _logger.LogDebug("[MP-SRV] GET my-projects for {User} -> {Count}.", callerEmail ?? callerUserId ?? "<unknown>", projects.Count);
        return Ok(projects);
    }

    [HttpPost("visibility")]
    public ActionResult SetVisibility([FromBody] SetVisibilityRequest request)
    {
        // ProjectId and Owner must be present before CallerMayClaimOrManage, which reads the
        // claimed identity.
        if (request is null || string.IsNullOrEmpty(request.ProjectId) || request.Owner is null)
        {
            // Only the first missing field is reported: body, then project id, then owner.
            var missing = request is null ? "request body" : string.IsNullOrEmpty(request.ProjectId) ? "project id" : "owner";
            _logger.LogWarning("[MP-SRV] SET visibility BadRequest: missing {Missing}.", missing);
            return BadRequest();
        }

        if (!CallerMayClaimOrManage(request.ProjectId, request.Owner))
        {
            _logger.LogWarning("[MP-SRV] SET visibility DENIED on project {ProjectId}: caller {Caller} cannot claim or manage it.",
                request.ProjectId, TrustedEmail() ?? TrustedId() ?? "<unknown>");
            return Forbid();
        }

        _store.SetVisibility(request.ProjectId, request.Visibility, request.ProjectName, request.Owner);
        _logger.LogInformation("[MP-SRV] SET visibility {Visibility} for project {ProjectId} by {Owner}",
            request.Visibility, request.ProjectId, request.Owner.Email);
        return Ok();
    }

    /// <summary>
    /// FR-18: the projects of the caller's company. In a verified mode the domain comes from the caller's own
    /// email — the server never trusts a "company" passed in, so one employee cannot read another company's list.
    /// </summary>
    [HttpGet("projects/company")]
    public ActionResult<IReadOnlyList<CompanyProjectInfo>> GetCompanyProjects([FromQuery] string? domain)
    {
        // In a verified mode the company is the caller's own address domain (FR-7). Stub mode keeps the explicit
        // domain parameter for the harness.
        var effectiveDomain = _auth.Mode == MultiplayerAuthMode.Disabled ? domain ?? string.Empty : DomainOf(TrustedEmail());
        // In verified mode a caller without an email gets an empty domain, which is passed to the
        // store unchanged.
        var projects = _store.GetCompanyProjects(effectiveDomain);
        _logger.LogDebug("[MP-SRV] GET company-projects for domain '{Domain}' -> {Count}.", effectiveDomain, projects.Count);
        return Ok(projects);
    }

    /// <summary>The trimmed part of <paramref name="email"/> after the last '@', or empty.</summary>
    private static string DomainOf(string? email)
    {
        if (string.IsNullOrWhiteSpace(email))
        {
            return string.Empty;
        }

        var at = email.LastIndexOf('@');
        return at < 0 || at == email.Length - 1 ? string.Empty : email[(at + 1)..].Trim();
    }

    [HttpGet("invitations")]
    public async Task<ActionResult<IReadOnlyList<ShareInvitation>>> GetInvitations([FromQuery] string? email)
    {
        // The invitee's address is derived from their token (§13.2) — the `?email=` parameter is no longer trusted.
        var effectiveEmail = await CallerIdentity.InvitationAddressAsync(
            _auth.Mode, email, User, HttpContext, _directory, HttpContext.RequestAborted).ConfigureAwait(false);
        if (effectiveEmail is null)
        {
            _logger.LogWarning("[MP-SRV] GET invitations: caller {Caller} has no known address -> none.", TrustedId() ?? "<unknown>");
            // A caller with no resolvable address gets an empty list and 200, not an error.
            return Ok(Array.Empty<ShareInvitation>());
        }

        var invitations = _store.GetInvitationsFor(effectiveEmail);
        _logger.LogInformation("[MP-SRV] GET invitations for {Email} -> {Count}", effectiveEmail, invitations.Count);
        return Ok(invitations);
    }

    [HttpPost("invitations/{invitationId}/accept")]
    public async Task<ActionResult<ShareInvitation>> Accept(string invitationId, [FromBody] ShareUser invitee)
    {
        if (_auth.Mode != MultiplayerAuthMode.Disabled)
        {
            // The invitation must be one of the caller's own (§13): a stray id prefetched or shared out of the
            // link must not let you redeem someone else's invitation into your own account.
            var pending = _store.GetInvitation(invitationId);
            // Existence is checked before ownership, so an unknown id answers 404 rather than 403.
            if (pending is null)
            {
                _logger.LogWarning("[MP-SRV] ACCEPT invitation {InvitationId} -> NOT FOUND (already accepted/declined/revoked?).", invitationId);
                return NotFound();
            }

            var callerEmail = await CallerEmailAsync().ConfigureAwait(false);
            if (!ShareIdentity.SameEmail(pending.Email, callerEmail))
            {
                _logger.LogWarning("[MP-SRV] ACCEPT DENIED invitation {InvitationId}: caller {Caller} is not its invitee.",
                    invitationId, callerEmail ?? TrustedId() ?? "<unknown>");
                return Forbid();
            }

            // The invitee is rebuilt from the caller and the invitation's own address. The store
            // therefore records the verified invitee, whatever the body sent.
            invitee = CallerIdentity.AsCaller(invitee, User, pending.Email);
        }

        // In stub mode this is the only existence check. In verified mode the invitation can still
        // be gone here if it was removed after GetInvitation above, so null is handled on both
        // paths.
        var accepted = _store.Accept(invitationId, invitee);
        if (accepted is null)
        {
            _logger.LogWarning("[MP-SRV] ACCEPT invitation {InvitationId} by {Email} -> NOT FOUND (already accepted/declined/revoked?).", invitationId, invitee.Email);
            return NotFound();
        }

        _logger.LogInformation("[MP-SRV] ACCEPT invitation {InvitationId} by {Email} -> notify inviter {From}", accepted.Id, invitee.Email, accepted.From.Email);
        // The inviter is notified on their user group, keyed by From.Email, with the project id as
        // payload.
        await _hub.Clients.Group(MultiplayerProtocol.UserGroup(accepted.From.Email)).SendAsync("SharingChanged", accepted.ProjectId).ConfigureAwait(false);
        return Ok(accepted);
    }

    [HttpPost("invitations/{invitationId}/decline")]
    public async Task<IActionResult> Decline(string invitationId)
    {
        if (_auth.Mode != MultiplayerAuthMode.Disabled)
        {
            // Declinable by its invitee or by a manager of the project (§13) — an owner clearing a
            // link-shared invitation addressed to a company colleague, a user whose address changed,
            // or one who is no longer a member, had no other way to delete it.
            var pending = _store.GetInvitation(invitationId);
            if (pending is null)
            {
                _logger.LogInformation("[MP-SRV] DECLINE invitation {InvitationId} -> NOT FOUND.", invitationId);
                return NotFound();
            }

            // The && short-circuits, so CallerEmailAsync and its possible directory lookup run
            // only when the caller is not a manager.
            var denied = (!CallerCanManage(pending.ProjectId))
                && (!ShareIdentity.SameEmail(pending.Email, await CallerEmailAsync().ConfigureAwait(false)));
            if (denied)
            {
                _logger.LogWarning("[MP-SRV] DECLINE DENIED invitation {InvitationId}: caller {Caller} is neither its invitee nor a manager of project {ProjectId}.",
                    invitationId, TrustedId() ?? "<unknown>", pending.ProjectId);
                return Forbid();
            }
        }

        var removed = _store.Decline(invitationId);
        // Reported even when the id matched nothing: a successful 200 no longer means "the rows that matched", and
        // on a client drifted off the server's indexing scheme the id may have addressed the wrong invitation.
        _logger.LogInformation("[MP-SRV] DECLINE invitation {InvitationId} -> {Outcome}.",
            invitationId, removed is null ? "NOT FOUND" : "removed");
        // Does nothing when nothing was removed. Otherwise the invitee's open dialog hears first,
        // then the inviter below.
        await NotifyInvitationRemovedAsync(removed).ConfigureAwait(false);

        // The inviter's Share panel is open on the project: its ACCEPTED side shifts immediately.
        if (removed is not null)
        {
            await _hub.Clients.Group(MultiplayerProtocol.UserGroup(removed.From.Email)).SendAsync("SharingChanged", removed.ProjectId).ConfigureAwait(false);
        }

        // 200 even when the id matched nothing; the log above records the outcome.
        return Ok();
    }

    /// <summary>
    /// The inviter revokes an unanswered invitation ("cancel"): the invitee's still-open dialog learns immediately
    /// that the invitation is gone, instead of clicking Accept on one the server already deleted (a silent no-op).
    /// Keyed by project + recipient, so no invitation id needs to travel out of band.
    /// </summary>
    [HttpDelete("projects/{projectId}/invitations")]
    public async Task<IActionResult> Revoke(string projectId, [FromQuery] string? email)
    {
        if (!CallerCanManage(projectId))
        {
            _logger.LogWarning("[MP-SRV] REVOKE DENIED on project {ProjectId} (email {Email}): caller {Caller} cannot manage it.",
                projectId, email, TrustedEmail() ?? TrustedId() ?? "<unknown>");
            return Forbid();
        }

        // email may be null and is passed through. The response is 200 whether or not an
        // invitation matched.
        var removed = _store.Revoke(projectId, email);
        _logger.LogInformation("[MP-SRV] REVOKE invitation on project {ProjectId} for {Email} -> {Outcome}.",
            projectId, email, removed is null ? "NOT FOUND" : "removed");
        await NotifyInvitationRemovedAsync(removed).ConfigureAwait(false);
        return Ok();
    }

    /// <summary>
    /// Removes a collaborator's <c>[AccessControl]</c> grant (Remove user). The store does not remove
    /// the project's Owner. When a grant was removed, the project group is notified so every viewer's share panel
    /// converges on the persisted list.
    /// </summary>
    [HttpDelete("projects/{projectId}/access")]
    public async Task<IActionResult> RemoveAccess(string projectId, [FromQuery] string? userId)
    {
        if (!CallerCanManage(projectId))
        {
            _logger.LogWarning("[MP-SRV] REMOVE ACCESS DENIED on project {ProjectId} (user {UserId}): caller {Caller} cannot manage it.",
                projectId, userId, TrustedEmail() ?? TrustedId() ?? "<unknown>");
            return Forbid();
        }

        // False covers both a non-member and the Owner. The caller gets 200 either way, and only
        // the log tells them apart.
        var removed = _store.RemoveAccess(projectId, userId);

        _logger.LogInformation("[MP-SRV] REMOVE ACCESS on project {ProjectId} for user {UserId} -> {Outcome}.",
            projectId, userId, removed ? "removed; notifying group" : "not changed: not a member, or the Owner");

        if (removed)
        {
            // Sent to the project's group, named by the raw project id, not to a user group. Every
            // viewer of the project refreshes, not only the affected user.
            await _hub.Clients.Group(projectId).SendAsync("SharingChanged", projectId).ConfigureAwait(false);
        }

        return Ok();
    }

    /// <summary>
    /// Re-maps a collaborator's permission level in place (FR-5.2), e.g. an Owner changing an editor to a viewer.
    /// When the role was changed, the project group is notified so the change takes effect immediately.
    /// </summary>
    [HttpPost("projects/{projectId}/access/role")]
    public async Task<IActionResult> ChangeRole(string projectId, [FromBody] ChangeRoleRequest? request)
    {
        // Validation precedes authorization, so a malformed body answers 400 even to a caller who
        // cannot manage the project.
        if (request is null || string.IsNullOrEmpty(request.UserId) || string.IsNullOrEmpty(request.Role))
        {
            _logger.LogWarning("[MP-SRV] CHANGE ROLE BadRequest on project {ProjectId}: missing user id or role.", projectId);
            return BadRequest();
        }

        if (!CallerCanManage(projectId))
        {
            _logger.LogWarning("[MP-SRV] CHANGE ROLE DENIED on project {ProjectId} (user {UserId} -> {Role}): caller {Caller} cannot manage it.",
                projectId, request.UserId, request.Role, TrustedEmail() ?? TrustedId() ?? "<unknown>");
            return Forbid();
        }

        var changed = _store.ChangeRole(projectId, request.UserId, request.Role);

        _logger.LogInformation("[MP-SRV] CHANGE ROLE on project {ProjectId}: user {UserId} -> {Role} ({Outcome}).",
            projectId, request.UserId, request.Role, changed ? "changed; notifying group" : "not changed: not a member, or the Owner");

        if (changed)
        {
            // Only a real change is pushed, so a no-op request causes no refresh.
            await _hub.Clients.Group(projectId).SendAsync("SharingChanged", projectId).ConfigureAwait(false);
        }

        return Ok();
    }

    /// <summary>
    /// Pushes InvitationRemoved to the invitee's user group with the invitation id. Null means
    /// nothing was removed, so nothing is sent.
    /// </summary>
    private async Task NotifyInvitationRemovedAsync(ShareInvitation? removed)
    {
        if (removed is null)
        {
            return;
        }

        _logger.LogInformation("[MP-SRV] REMOVE invitation push: {InvitationId} -> channel of {Email}.", removed.Id, removed.Email);
        await _hub.Clients.Group(MultiplayerProtocol.UserGroup(removed.Email)).SendAsync("InvitationRemoved", removed.Id).ConfigureAwait(false);
    }
}
