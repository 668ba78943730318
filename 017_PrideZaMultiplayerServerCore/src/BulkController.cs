using PrideZa.Multiplayer.Contracts;
using PrideZa.Multiplayer.Server.Core.Auth;
using PrideZa.Multiplayer.Server.Core.Storage;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Server.Core;

/// <summary>The REST endpoints behind the SignalR hub: snapshot GET/POST, diffs GET, bulk POST.</summary>
[ApiController]
[Route("api/projects/{projectId}")]
public sealed class BulkController : ControllerBase
{
    private readonly IProjectStore _store;
    private readonly ISharingStore _sharing;
    private readonly MultiplayerAuthOptions _auth;
    private readonly ILogger<BulkController> _logger;

    public BulkController(IProjectStore store, ISharingStore sharing, MultiplayerAuthOptions auth, ILogger<BulkController> logger)
    {
        _store = store;
        _sharing = sharing;
        _auth = auth;
        _logger = logger;
    }

    /// <summary>A caller may read when auth is disabled, or when they (or their company) have access to the project.</summary>
    private bool CallerCanRead(string projectId)
    {
        if (_auth.Mode == MultiplayerAuthMode.Disabled) return true;
        var userId = CallerIdentity.Id(User);
        var email = CallerIdentity.Email(User);
        // Either share path grants read, so a caller without a user id can still read through a
        // company share if an email claim is present.
        return (userId != null && _sharing.CanAccess(projectId, userId, email))
            || (email != null && _sharing.CanAccessCompany(projectId, email));
    }

    /// <summary>A caller may write when auth is disabled, when no owner has claimed the project yet (the
    /// first authenticated writer becomes the owner), or when they own/edit (share said so).</summary>
    private bool CallerCanWrite(string projectId)
    {
        if (_auth.Mode == MultiplayerAuthMode.Disabled) return true;
        var userId = CallerIdentity.Id(User);
        // Ownership and edit rights are keyed by user id, so callers without one are never allowed
        // to write.
        if (userId is null) return false;
        var email = CallerIdentity.Email(User);
        // Email becomes "" when absent; Name falls back from email to user id.
        var claimedOwner = new ShareUser { Id = userId, Email = email ?? "", Name = email ?? userId };
        // Claiming is tried first so the first authenticated writer becomes owner; when the claim
        // succeeds, CanEdit is not consulted.
        return _sharing.TryClaimOwnership(projectId, claimedOwner) || _sharing.CanEdit(projectId, userId, email);
    }

    /// <summary>Latest versioned snapshot of the project, or 404 if none has been stored yet.</summary>
    [HttpGet("snapshot")]
    public ActionResult<ProjectSnapshot> GetSnapshot(string projectId)
    {
        // The permission check runs before any store access, so a forbidden caller never triggers
        // a read.
        if (!CallerCanRead(projectId)) return Forbid();
        var snapshot = _store.GetSnapshot(projectId);
        _logger.LogInformation("[MP-SRV] HTTP GET snapshot for project {ProjectId} -> {Result} ({Length} chars, version {Version}).",
            projectId, snapshot is null ? "404 NONE" : "OK", snapshot?.State?.Length ?? 0, snapshot?.ServerVersion ?? 0L);
        return snapshot is null ? NotFound() : Ok(snapshot);
    }

    /// <summary>Stores the posted snapshot under this project.</summary>
    [HttpPost("snapshot")]
    public ActionResult PutSnapshot(string projectId, [FromBody] ProjectSnapshot snapshot)
    {
        if (!CallerCanWrite(projectId)) return Forbid();
        // The route id overrides whatever the body carries, so a body cannot be stored under
        // another project.
        snapshot.ProjectId = projectId;
        _store.SaveSnapshot(snapshot);
        _logger.LogInformation("[MP-SRV] HTTP POST snapshot for project {ProjectId} STORED ({Length} chars, version {Version}).",
            projectId, snapshot.State?.Length ?? 0, snapshot.ServerVersion);
        return Ok();
    }

    /// <summary>All operations recorded after <paramref name="from"/> (exclusive), oldest first.</summary>
    [HttpGet("diffs")]
    public ActionResult<IReadOnlyList<SyncOperation>> GetDiffs(string projectId, [FromQuery] long from)
    {
        if (!CallerCanRead(projectId)) return Forbid();
        // The lower bound is exclusive: from=5 returns versions 6 onward, and from=0 returns
        // everything after version 0.
        var diffs = _store.GetDiffs(projectId, from);
        _logger.LogInformation("[MP-SRV] HTTP GET diffs for project {ProjectId} from version {From} (exclusive) -> {Count} op(s), versions {FirstVersion}..{LastVersion}.",
            projectId, from, diffs.Count, diffs.Count > 0 ? diffs[0].ServerVersion : 0L, diffs.Count > 0 ? diffs[^1].ServerVersion : 0L);
        return Ok(diffs);
    }

    /// <summary>Applies a batch and stamps each op with its server version.</summary>
    [HttpPost("bulk")]
    public ActionResult<IReadOnlyList<SyncOperation>> PostBulk(string projectId, [FromBody] IReadOnlyList<SyncOperation> operations)
    {
        if (!CallerCanWrite(projectId)) return Forbid();
        var stamped = new List<SyncOperation>(operations.Count);
        foreach (var op in operations)
        {
            // Each op is forced into the route's project, matching the snapshot rule.
            op.ProjectId = projectId;
            // Ops are appended one at a time in posted order, so stamped versions follow that
            // order. Nothing here undoes earlier appends if a later one throws.
            stamped.Add(_store.Append(op));
        }

        _logger.LogInformation("[MP-SRV] HTTP POST bulk for project {ProjectId}: {Count} op(s) stamped, versions {FirstVersion}..{LastVersion}.",
            projectId, stamped.Count, stamped.Count > 0 ? stamped[0].ServerVersion : 0L, stamped.Count > 0 ? stamped[^1].ServerVersion : 0L);
        return Ok(stamped);
    }
}
