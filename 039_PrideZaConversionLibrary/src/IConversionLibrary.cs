namespace PrideZa.ConversionLibrary;

/// <summary>
/// The conversion library contract. Task-based; failures surface as
/// <see cref="ConversionLibraryException"/>.
/// </summary>
public interface IConversionLibrary
{
    /// <summary>
    /// Batch reference lookup — read-only, no lock. Returns one result per requested key,
    /// aligned to <paramref name="keys"/>.
    /// </summary>
    /// <param name="keys">The exact identities to look up.</param>
    /// <param name="readableFormats">
    /// Every format the caller would accept as a single-step target, preferred format first. An
    /// exact match in any of them is a <see cref="ConversionMatchKind.Direct"/> hit, and its
    /// <see cref="ConversionCandidate.Target"/> is the preferred one of its compatible targets;
    /// everything else stays a <see cref="ConversionMatchKind.Convertible"/> candidate chaining
    /// through <see cref="IConversionTargets.Alternatives"/> until it reaches one of these
    /// formats.
    /// </param>
    /// <param name="cancellationToken">Aborts the read.</param>
    /// <exception cref="ConversionLibraryException">
    /// <see cref="ConversionLibraryFailure.Corrupt"/> or <see cref="ConversionLibraryFailure.NewerFormat"/>
    /// on an unreadable library file, <see cref="ConversionLibraryFailure.IoError"/> on any other
    /// filesystem failure.
    /// </exception>
    Task<IReadOnlyList<ConversionCandidates>> FindCandidatesAsync(
        IReadOnlyList<ConversionKey> keys,
        IReadOnlyCollection<TargetFormat> readableFormats,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Adds entries to the personal library under the writer lock; a key already present in that
    /// layer is replaced, company entries are read-only here. An empty batch does no work.
    /// </summary>
    /// <exception cref="ConversionLibraryException">
    /// <see cref="ConversionLibraryFailure.NewerFormat"/> when the library file refuses writes,
    /// <see cref="ConversionLibraryFailure.LockTimeout"/> when the writer lock is not acquired,
    /// <see cref="ConversionLibraryFailure.IoError"/> on any other filesystem failure.
    /// </exception>
    Task SaveAsync(
        IReadOnlyCollection<NewConversionEntry> entries,
        CancellationToken cancellationToken = default);

    /// <summary>Paged listing of all entries matching the filter, for the library tab.</summary>
    /// <param name="skip">Entries to skip; ≥ 0.</param>
    /// <param name="take">Page size; entries are returned in file order across both layers.</param>
    Task<ConversionEntryPage> ListAsync(
        ConversionEntryFilter filter,
        int skip,
        int take,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the personal-layer entries carrying the given ids, under the writer lock — the
    /// library tab's delete action. Unknown ids are ignored; returns how many entries were
    /// removed. A batch with no ids does no work and returns 0.
    /// </summary>
    /// <exception cref="ConversionLibraryException">
    /// <see cref="ConversionLibraryFailure.NewerFormat"/> when the library file refuses writes,
    /// <see cref="ConversionLibraryFailure.LockTimeout"/> when the writer lock is not acquired,
    /// <see cref="ConversionLibraryFailure.IoError"/> on any other filesystem failure.
    /// </exception>
    Task<int> DeleteAsync(
        IReadOnlyCollection<string> ids,
        CancellationToken cancellationToken = default);
}
