/*
 * Stores conversion entries in one JSON document in a configurable folder, and serves lookups,
 * listings, saves and deletions against it. Each public method validates its input or returns
 * early on the calling thread, then runs on the thread pool through Read or Modify. Both take the
 * lock file through AcquireLock, load the document and apply a query or a change. Modify also
 * rejects newer formats and writes the result through a temporary file. I/O and access errors on
 * that path are rethrown by WithIoErrors as ConversionLibraryException with the IoError failure.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using PrideZa.ConversionLibrary.Storage;
using PrideZa.FileLocking;

namespace PrideZa.ConversionLibrary;

/// <summary>
/// The conversion library, shared by all company users through a folder they can reach
/// &#8212; drive letters or UNC paths. Every access holds an exclusive open of a separate
/// lock file beside the library document; an unreachable share is reported as an I/O
/// failure. Reads lock too, so the rare save never tears a read.
/// </summary>
public sealed class FileConversionLibrary : IConversionLibrary
{
    /// <summary>
    /// The document inside the directory.
    /// </summary>
    public const string LibraryFileName = "library.json";

    /// <summary>
    /// The lock file inside the directory.
    /// </summary>
    public const string LockFileName = "library.lock";

    /// <summary>
    /// The temporary file sits in the same folder as the document, so the final File.Replace or
    /// File.Move stays on one volume. Its fixed name can be reused because every write holds the
    /// lock.
    /// </summary>
    private const string TempFileName = "library.json.tmp";

    private readonly FileConversionLibraryOptions _options;
    private readonly string _libraryPath;
    private readonly string _lockPath;
    private readonly string _tempPath;

    /// <summary>
    /// Opens the library configured by <paramref name="options"/>; creates the directory
    /// when saving.
    /// </summary>
    public FileConversionLibrary(FileConversionLibraryOptions options)
    {
        // All three paths are built from DirectoryPath once here; nothing on disk is created or
        // checked until an operation runs.
        _options = options;
        _libraryPath = Path.Combine(options.DirectoryPath, LibraryFileName);
        _lockPath = Path.Combine(options.DirectoryPath, LockFileName);
        _tempPath = Path.Combine(options.DirectoryPath, TempFileName);
    }

    /// <inheritdoc />
    public Task<IReadOnlyList<ConversionCandidates>> FindCandidatesAsync(
        IReadOnlyList<ConversionKey> keys,
        IReadOnlyCollection<TargetFormat> readableFormats,
        CancellationToken cancellationToken = default) => Task.Run(
        () => Read(document => FindCandidates(document, keys, readableFormats), cancellationToken),
        cancellationToken);

    /// <inheritdoc />
    public Task SaveAsync(
        IReadOnlyCollection<NewConversionEntry> entries,
        CancellationToken cancellationToken = default)
    {
        // An empty batch returns at once: no folder is created, no lock is taken and the document
        // is not rewritten.
        return entries.Count == 0
            ? Task.CompletedTask
            : Task.Run(() => Modify(document => Save(document, entries), cancellationToken), cancellationToken);
    }

    /// <inheritdoc />
    public Task<ConversionEntryPage> ListAsync(
        ConversionEntryFilter filter,
        int skip,
        int take,
        CancellationToken cancellationToken = default)
    {
        // These checks run before Task.Run, so a negative value throws to the caller directly
        // instead of faulting the returned task.
        ArgumentOutOfRangeException.ThrowIfNegative(skip);
        ArgumentOutOfRangeException.ThrowIfNegative(take);
        return Task.Run(() => Read(document => List(document, filter, skip, take), cancellationToken), cancellationToken);
    }

    /// <inheritdoc />
    public Task<int> DeleteAsync(IReadOnlyCollection<string> ids, CancellationToken cancellationToken = default)
    {
        if (ids.Count == 0)
        {
            // As with an empty save, an empty id list causes no lock and no file access.
            return Task.FromResult(0);
        }

        return Task.Run(() => Modify(document => Delete(document, ids), cancellationToken), cancellationToken);
    }

    private static IReadOnlyList<ConversionCandidates> FindCandidates(
        LibraryDocument document,
        IReadOnlyList<ConversionKey> keys,
        IReadOnlyCollection<TargetFormat> readableFormats)
    {
        // Entries without a readable target are skipped silently; other formats share this
        // library and upgraded entries can arrive.
        List<ConversionEntry> readable = document.ReadableEntries().Select(x => x.Entry)
            .Where(entry => ConversionTargets.Targets(entry).Any(target =>
                readableFormats.Any(format => CanRead(format, target))))
            .ToList();
        // Returns one result per requested key, in key order, even when no entry matches.
        // Application-specific entries come first (false sorts before true), then entries in layer
        // order, then the most recently used first.
        return keys.Select(key => new ConversionCandidates(
            key,
            readable
                .Where(entry => KeyMatching.Matches(entry.Key, key))
                .OrderBy(entry => entry.Key.SourceApplication is null)
                .ThenBy(entry => entry.Layer)
                .ThenByDescending(entry => entry.LastUsed)
                .ToList()))
            .ToList();
    }

    /// <summary>
    /// Format names compare exactly. A target of version 2 is readable when MaxVersion is 3; a
    /// target of version 4 is not.
    /// </summary>
    private static bool CanRead(TargetFormat format, ConversionTarget target) =>
        string.Equals(format.Format, target.Format, StringComparison.Ordinal)
        && target.FormatVersion <= format.MaxVersion;

    private int Save(LibraryDocument document, IReadOnlyCollection<NewConversionEntry> entries)
    {
        // One timestamp serves the whole batch, so every entry bumped or inserted by this call
        // carries the same time.
        DateTimeOffset utcNow = _options.TimeProvider.GetUtcNow();
        var personal = document.ReadableEntries()
            .Where(x => x.Entry.Layer == ConversionLayer.Personal)
            .ToList();
        var inserted = 0;
        foreach (NewConversionEntry newEntry in entries)
        {
            var existing = personal.FirstOrDefault(x => KeyMatching.IsSameEntry(x.Entry, newEntry));
            // When nothing matches, FirstOrDefault on the tuple list yields a default tuple whose
            // Node is null, so this test tells a hit from a miss.
            if (existing.Node is not null)
            {
                // The same choice is already stored: bump its usage instead of duplicating it.
                LibraryDocument.SetLastUsed(existing.Node, utcNow);
                continue;
            }

            // Both timestamp arguments get the same utcNow. Before storing, the key is trimmed and
            // a blank source application becomes null.
            var entry = new ConversionEntry(
                Guid.NewGuid().ToString("N"),
                KeyMatching.Normalize(newEntry.Key),
                ConversionLayer.Personal,
                newEntry.Target,
                utcNow,
                utcNow,
                newEntry.OriginProject)
            {
                Alternatives = newEntry.Alternatives
            };
            // The new entry also goes into the local list, so a later duplicate in the same batch
            // bumps it instead of inserting a second copy. The inserted count covers only
            // genuinely new entries.
            personal.Add((document.Add(entry), entry));
            inserted++;
        }

        return inserted;
    }

    private static ConversionEntryPage List(LibraryDocument document, ConversionEntryFilter filter, int skip, int take)
    {
        List<ConversionEntry> matching = document.ReadableEntries().Select(x => x.Entry)
            .Where(entry => KeyMatching.MatchesFilter(entry, filter))
            .OrderByDescending(entry => entry.LastUsed)
            .ToList();
        // Example: with 25 matches, skip 20 and take 10 give 5 entries and TotalCount 25. A skip
        // past the end gives an empty page with the same total.
        IReadOnlyList<ConversionEntry> page = matching.Skip(skip).Take(take).ToList();
        return new ConversionEntryPage(page, matching.Count);
    }

    private static int Delete(LibraryDocument document, IReadOnlyCollection<string> ids)
    {
        // Ids compare case-sensitively; duplicate, unknown and company-layer ids are ignored, so
        // the result counts only entries actually removed.
        var idSet = ids.ToHashSet(StringComparer.Ordinal);
        // Matches are collected into an array before any removal, so Remove never runs while
        // ReadableEntries is still being enumerated.
        JsonObject[] nodes = document.ReadableEntries()
            .Where(x => x.Entry.Layer == ConversionLayer.Personal && idSet.Contains(x.Entry.Id))
            .Select(x => x.Node)
            .ToArray();
        foreach (JsonObject node in nodes)
        {
            document.Remove(node);
        }

        return nodes.Length;
    }

    private T Read<T>(Func<LibraryDocument, T> query, CancellationToken cancellationToken)
    {
        // A missing folder reads as an empty library, without taking a lock or creating the
        // folder; only Modify creates it.
        if (!Directory.Exists(_options.DirectoryPath))
        {
            return query(LibraryDocument.CreateEmpty());
        }

        return WithIoErrors(() =>
        {
            using ExclusiveOpenLock sharedLock = AcquireLock(cancellationToken);
            // The document is loaded and queried while the lock is held, so a concurrent Modify
            // cannot replace it midway.
            return query(Load());
        });
    }

    private T Modify<T>(Func<LibraryDocument, T> change, CancellationToken cancellationToken) => WithIoErrors(() =>
    {
        // The folder must exist before AcquireLock, because the lock file lives in it.
        Directory.CreateDirectory(_options.DirectoryPath);
        using ExclusiveOpenLock fileLock = AcquireLock(cancellationToken);
        LibraryDocument document = Load();
        // This check comes after loading and before the change runs, so a newer-format document is
        // never altered or rewritten.
        if (!document.IsWritable)
        {
            throw new ConversionLibraryException(
                ConversionLibraryFailure.NewerFormat,
                $"The conversion library '{_libraryPath}' has format {document.Format}, newer than " +
                $"{LibraryFormatVersion.Current}; it cannot be changed by this version.",
                null);
        }

        T result = change(document);
        // A cancellation noticed after the in-memory change still leaves the file untouched, since
        // nothing has been written yet.
        cancellationToken.ThrowIfCancellationRequested();
        WriteAtomically(document.Serialize());
        return result;
    });

    private ExclusiveOpenLock AcquireLock(CancellationToken cancellationToken)
    {
        ExclusiveOpenLock? fileLock = ExclusiveOpenLock.TryAcquire(
            _lockPath,
            _options.LockTimeout,
            cancellationToken,
            out IOException? lastError);
        // Null means the lock was not obtained within LockTimeout; the reported IOException, if
        // any, becomes the inner exception.
        if (fileLock is null)
        {
            throw new ConversionLibraryException(
                ConversionLibraryFailure.LockTimeout,
                $"The conversion library is in use by another process " +
                $"(waited {_options.LockTimeout.TotalMilliseconds:0} ms).",
                lastError);
        }

        return fileLock;
    }

    private LibraryDocument Load()
    {
        // A folder with no document yet behaves as an empty library, both for reads and for the
        // first save.
        if (!File.Exists(_libraryPath))
        {
            return LibraryDocument.CreateEmpty();
        }

        return LibraryDocument.Parse(File.ReadAllText(_libraryPath), _libraryPath);
    }

    private void WriteAtomically(string content)
    {
        using (var stream = new FileStream(_tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
        using (var writer = new StreamWriter(stream))
        {
            writer.Write(content);
            writer.Flush();
            // The bytes are forced to disk before the swap, so the document that takes the old
            // one's place is never a partly written file.
            stream.Flush(flushToDisk: true);
        }

        if (File.Exists(_libraryPath))
        {
            // File.Replace needs an existing destination and File.Move throws if one exists, hence
            // the branch. With the lock held, no other writer using this lock can change the file
            // between the check and the swap.
            File.Replace(_tempPath, _libraryPath, destinationBackupFileName: null);
        }
        else
        {
            File.Move(_tempPath, _libraryPath);
        }
    }

    private T WithIoErrors<T>(Func<T> operation)
    {
        try
        {
            return operation();
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            // Only IOException and UnauthorizedAccessException are wrapped. Lock timeouts,
            // NewerFormat failures and cancellation pass through unchanged.
            throw new ConversionLibraryException(
                ConversionLibraryFailure.IoError,
                $"The conversion library in '{_options.DirectoryPath}' cannot be accessed: {exception.Message}",
                exception);
        }
    }
}
