// S3-backed project ops store: ops-since-compaction + folded-snapshot model
// on S3 objects and a DynamoDB version counter.
//
//   * S3 bucket — a tree of small objects under the project's prefix:
//       {projectId}/snapshot.json            folded baseline (overwritten on save)
//       {projectId}/ops/{version:D20}.json   ops above the baseline
//   * DynamoDB version table — one counter item per project (PK = projectId,
//       SK = "VERSION") with a numeric Counter; every op (Append) is stamped
//       with the next counter value.
//
// Listing is ListObjectsV2 over the ops prefix (paged); each op is read with
// one GET and the result is sorted in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.Model;
using Amazon.S3;
using Amazon.S3.Model;
using PrideZa.Multiplayer.Contracts;
using PrideZa.Multiplayer.Server.Core.Storage;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace PrideZa.Multiplayer.Server.Storage;

/// <summary>
/// Project op store on S3 objects + a DynamoDB version counter. Implements the
/// shared <see cref="IProjectStore"/> contract — Append/GetDiffs/snapshot/compaction
/// with objects instead of files.
/// </summary>
public sealed class S3ProjectStore : IProjectStore
{
    /// <summary>The version-counter item's sort key (PK = projectId).</summary>
    private const string VersionSk = "VERSION";
    /// <summary>The counter attribute on the version item.</summary>
    private const string AttrCounter = "Counter";
    // Key-schema attribute names of the version table.
    private const string Pk = "PK";
    private const string Sk = "SK";

    private readonly IAmazonS3 _s3;
    private readonly string _bucket;
    private readonly IAmazonDynamoDB _dynamo;
    private readonly string _versionTable;
    private readonly ILogger<S3ProjectStore> _logger;

    // Web defaults for the JSON object bodies.
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    /// <summary>
    /// Bucket and version table names must be non-blank; a null logger falls
    /// back to <see cref="NullLogger{T}"/>.
    /// </summary>
    public S3ProjectStore(
        IAmazonS3 s3, string bucket,
        IAmazonDynamoDB dynamo, string versionTable,
        ILogger<S3ProjectStore>? logger = null)
    {
        _s3 = s3 ?? throw new ArgumentNullException(nameof(s3));
        _bucket = !string.IsNullOrWhiteSpace(bucket) ? bucket : throw new ArgumentException("Bucket required", nameof(bucket));
        _dynamo = dynamo ?? throw new ArgumentNullException(nameof(dynamo));
        _versionTable = !string.IsNullOrWhiteSpace(versionTable) ? versionTable : throw new ArgumentException("Version table required", nameof(versionTable));
        _logger = logger ?? NullLogger<S3ProjectStore>.Instance;
    }

    // ------------------------------------------------------------------
    // Version counter (ordering authority)
    // ------------------------------------------------------------------

    /// <inheritdoc />
    public SyncOperation Append(SyncOperation operation)
    {
        if (operation is null) throw new ArgumentNullException(nameof(operation));

        // The counter increment is atomic, so concurrent writers get distinct
        // numbers; the op object lands right after.
        var version = NextVersion(operation.ProjectId);
        var stamped = operation.WithServerVersion(version);
        var key = OpKey(operation.ProjectId, version);
        var body = JsonSerializer.Serialize(stamped, Json);
        PutString(key, body);
        _logger.LogDebug(
            "[MP-SRV] S3 Append: op {OperationId} stamped v{ServerVersion} ({EntityType} {EntityId} in {ProjectId}) -> s3://{Bucket}/{Key} ({Length} chars).",
            stamped.OperationId, version, stamped.EntityType, stamped.EntityId, operation.ProjectId,
            _bucket, key, body.Length);
        return stamped;
    }

    // ------------------------------------------------------------------
    // Diff pull
    // ------------------------------------------------------------------

    /// <inheritdoc />
    public IReadOnlyList<SyncOperation> GetDiffs(string projectId, long fromVersionExclusive)
    {
        // Zero-padded keys sort lexicographically == numerically; StartAfter
        // trims the at-or-below-baseline keys server-side, and the >-filter
        // stays as a guard.
        var result = new List<SyncOperation>();
        // StartAfter is the exclusive baseline key itself. For example, from 5 it is
        // "{projectId}/ops/00000000000000000005.json", so the listing starts at the first key
        // above v5. D20 fits any non-negative long (at most 19 digits), so padding keeps string
        // order equal to numeric order.
        foreach (var key in ListKeys(OpPrefix(projectId), startAfter: OpKey(projectId, fromVersionExclusive)))
        {
            var op = ReadOp(key);
            // ReadOp returns null only on a 404. That happens when a key listed a moment earlier
            // has since been deleted by a concurrent SaveSnapshot compaction. Such keys are
            // skipped, not treated as errors.
            if (op is not null && op.ServerVersion > fromVersionExclusive) result.Add(op);
        }
        // Callers rely on ascending ServerVersion order. This sort holds that order regardless of
        // the order in which the listing returned keys.
        result.Sort((a, b) => a.ServerVersion.CompareTo(b.ServerVersion));
        // Only the unbroken run above the baseline is returned. A version whose object has not
        // landed yet stops the run, so a caller never advances past an op it has not seen. Ops
        // folded into the snapshot are gone for good, so the run may start above its version.
        var next = result.Count > 0 && result[0].ServerVersion != fromVersionExclusive + 1
            ? Math.Max(fromVersionExclusive, GetSnapshot(projectId)?.ServerVersion ?? 0) + 1
            : fromVersionExclusive + 1;
        var contiguous = 0;
        while (contiguous < result.Count && result[contiguous].ServerVersion <= next) next = Math.Max(next, result[contiguous++].ServerVersion + 1);
        result.RemoveRange(contiguous, result.Count - contiguous);
        _logger.LogDebug(
            "[MP-SRV] S3 GetDiffs: project {ProjectId} above v{From} -> {Count} op(s) (s3://{Bucket}/{Prefix}).",
            projectId, fromVersionExclusive, result.Count, _bucket, OpPrefix(projectId));
        return result;
    }

    // ------------------------------------------------------------------
    // Snapshots + compaction
    // ------------------------------------------------------------------

    /// <inheritdoc />
    public ProjectSnapshot? GetSnapshot(string projectId)
    {
        // This is a single GET with no preceding HEAD. The 404 from S3 is the only "missing"
        // signal.
        var json = TryGetString(SnapshotKey(projectId));
        _logger.LogDebug(
            "[MP-SRV] S3 GetSnapshot: project {ProjectId} -> {Result} (s3://{Bucket}/{Key}, {Length} chars).",
            projectId, json is null ? "404 NONE" : "OK", _bucket, SnapshotKey(projectId), json?.Length ?? 0);
        // A missing snapshot object yields null. Callers then start from an empty baseline and
        // pull every op with GetDiffs.
        return json is null ? null : JsonSerializer.Deserialize<ProjectSnapshot>(json, Json);
    }

    /// <inheritdoc />
    public void SaveSnapshot(ProjectSnapshot snapshot)
    {
        if (snapshot is null) throw new ArgumentNullException(nameof(snapshot));
        // A zero incoming version is re-stamped to the stored counter so
        // GetSnapshot + GetDiffs(after) stays gapless.
        // A crash between the S3 put and the delete of the compacted ops is
        // harmless: GetDiffs only returns ops above the written baseline, and a
        // re-save recompacts.
        var stored = snapshot.ServerVersion > 0 ? snapshot.ServerVersion : CurrentVersion(snapshot.ProjectId);
        // This writes the re-stamped version back onto the caller's snapshot instance, so the
        // caller sees the version that was actually stored.
        snapshot.ServerVersion = stored;
        var json = JsonSerializer.Serialize(snapshot, Json);
        PutString(SnapshotKey(snapshot.ProjectId), json);
        _logger.LogDebug(
            "[MP-SRV] S3 SaveSnapshot: project {ProjectId} STORED v{Version} -> s3://{Bucket}/{Key} ({Length} chars).",
            snapshot.ProjectId, stored, _bucket, SnapshotKey(snapshot.ProjectId), json.Length);
        // A stored version of 0 means the counter item is absent or unreadable, so no ops have
        // been stamped and there is nothing to compact.
        if (stored <= 0) return;
        var dropped = 0;
        // This lists every op key, not just those after a StartAfter key, because the delete range
        // runs from the bottom up to the baseline. The snapshot PUT above must stay ahead of these
        // deletes. Otherwise there would be a window where the ops are gone but no baseline holds
        // them.
        foreach (var key in ListKeys(OpPrefix(snapshot.ProjectId)))
        {
            // Keys that do not parse as op keys are never deleted. Ops with a version above the
            // stored baseline are kept, including ones appended during compaction.
            if (TryParseOpVersion(snapshot.ProjectId, key, out var v) && v <= stored)
            {
                // Deletes run one key per request. A failure part-way leaves the remaining ops at
                // or below the baseline in place, and GetDiffs still hides them behind the
                // baseline.
                Delete(key);
                dropped++;
            }
        }
        _logger.LogInformation(
            "[MP-SRV] S3 SaveSnapshot compaction: project {ProjectId} dropped {Dropped} op(s) at/below v{Version} (folded into baseline).",
            snapshot.ProjectId, dropped, stored);
    }

    /// <summary>The counter item: 0 when absent.</summary>
    public long CurrentVersion(string projectId)
    {
        try
        {
            var item = _dynamo.GetItemAsync(new GetItemRequest
            {
                TableName = _versionTable,
                Key = VersionKey(projectId),
                // Read-your-writes for the same caller: a stale 0 after a
                // successful Append would mislabel SaveSnapshot's stored
                // version.
                ConsistentRead = true,
            }).GetAwaiter().GetResult();
            // A missing item, a missing Counter attribute or a non-numeric value all read as 0,
            // the same as a project that has never been written.
            return item.IsItemSet && item.Item.TryGetValue(AttrCounter, out var a) &&
                   long.TryParse(a.N, out var v) ? v : 0;
        }
        catch (Exception ex)
        {
            throw new StorageException(
                $"S3 CurrentVersion failed: DynamoDB GetItem on table {_versionTable} for project {projectId}.", ex);
        }
    }

    // next = atomic counter+1 on a DynamoDB item (DynamoCounter.Next owns the
    // ADD expression).
    private long NextVersion(string projectId)
    {
        try
        {
            return DynamoCounter.Next(_dynamo, _versionTable, VersionKey(projectId), AttrCounter);
        }
        catch (Exception ex)
        {
            // Every DynamoDB failure reaches callers as a StorageException. In Append, the op is
            // then not stored.
            throw new StorageException(
                $"S3 NextVersion failed: DynamoDB ADD on table {_versionTable} for project {projectId}.", ex);
        }
    }

    // version-item key
    private static Dictionary<string, AttributeValue> VersionKey(string projectId) => new()
    {
        [Pk] = new AttributeValue { S = projectId },
        [Sk] = new AttributeValue { S = VersionSk },
    };


    // {projectId}/snapshot.json — the folded baseline
    private static string SnapshotKey(string projectId) => projectId + "/snapshot.json";
    // {projectId}/ops/ ; then the per-op keys below
    private static string OpPrefix(string projectId) => projectId + "/ops/";
    // zero-padded version keeps ListObjectsV2's lexicographic listing numeric
    private static string OpKey(string projectId, long version) =>
        $"{OpPrefix(projectId)}{version:D20}.json";

    private static bool TryParseOpVersion(string projectId, string key, out long version)
    {
        var prefix = OpPrefix(projectId);
        version = 0;
        // The length check guarantees at least one character between the prefix and ".json".
        // NumberStyles.None rejects signs and whitespace, and overflow makes the parse return
        // false. For example, "p1/ops/00000000000000000042.json" parses to 42.
        return key.Length > prefix.Length + ".json".Length &&
               key.StartsWith(prefix, StringComparison.Ordinal) &&
               key.EndsWith(".json", StringComparison.Ordinal) &&
               long.TryParse(
                   key.AsSpan(prefix.Length, key.Length - prefix.Length - ".json".Length),
                   NumberStyles.None, CultureInfo.InvariantCulture, out version);
    }

    // ------------------------------------------------------------------
    // S3 helpers
    // ------------------------------------------------------------------

    private void PutString(string key, string body)
    {
        try
        {
            _s3.PutObjectAsync(new PutObjectRequest
            {
                BucketName = _bucket,
                Key = key,
                ContentBody = body,
            }).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            throw new StorageException($"S3 PUT failed: s3://{_bucket}/{key} ({body?.Length ?? 0} chars).", ex);
        }
    }

    /// <returns>The object body, or null iff the key is absent (GET without a
    /// preceding HEAD; the 404 is the "missing" signal).</returns>
    private string? TryGetString(string key)
    {
        try
        {
            using var resp = _s3.GetObjectAsync(new GetObjectRequest { BucketName = _bucket, Key = key }).GetAwaiter().GetResult();
            using var reader = new StreamReader(resp.ResponseStream);
            return reader.ReadToEnd();
        }
        catch (AmazonS3Exception ex) when (ex.StatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
        catch (Exception ex)
        {
            throw new StorageException($"S3 GET failed: s3://{_bucket}/{key}.", ex);
        }
    }

    private IReadOnlyList<string> ListKeys(string prefix, string? startAfter = null)
    {
        try
        {
            var keys = new List<string>();
            var request = new ListObjectsV2Request { BucketName = _bucket, Prefix = prefix, StartAfter = startAfter };
            ListObjectsV2Response resp;
            do
            {
                resp = _s3.ListObjectsV2Async(request).GetAwaiter().GetResult();
                // The ListObjectsV2Response key list is read as returned (null on an empty page).
                // Keys are assumed non-null for every listed object.
                keys.AddRange(resp.S3Objects?.Select(o => o.Key!) ?? Enumerable.Empty<string>());
                // The next page resumes from the continuation token. The loop stops once S3
                // reports the listing is no longer truncated, so a prefix with zero keys yields an
                // empty list after one call.
                request.ContinuationToken = resp.NextContinuationToken;
            } while (resp.IsTruncated == true);
            return keys;
        }
        catch (Exception ex)
        {
            throw new StorageException($"S3 LIST failed: s3://{_bucket}/{prefix}.", ex);
        }
    }

    private void Delete(string key)
    {
        try { _s3.DeleteObjectAsync(new DeleteObjectRequest { BucketName = _bucket, Key = key }).GetAwaiter().GetResult(); }
        catch (Exception ex) { throw new StorageException($"S3 DELETE failed: s3://{_bucket}/{key}.", ex); }
    }

    private SyncOperation? ReadOp(string key)
    {
        var json = TryGetString(key);
        return json is null ? null : JsonSerializer.Deserialize<SyncOperation>(json, Json);
    }
}

/// <summary>Storage read/write failure, wrapping the underlying S3 or DynamoDB error.</summary>
public sealed class StorageException : Exception
{
    public StorageException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
