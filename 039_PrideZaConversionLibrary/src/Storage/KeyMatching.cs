namespace PrideZa.ConversionLibrary.Storage;

/// <summary>
/// Matching rules of the library: identity is kind, design code and source name; the
/// source application is treated separately.
/// </summary>
internal static class KeyMatching
{
    /// <summary>
    /// Trims text members and maps blank source application to null.
    /// </summary>
    public static ConversionKey Normalize(ConversionKey key) => key with
    {
        DesignCode = key.DesignCode?.Trim(),
        SourceName = key.SourceName.Trim(),
        SourceApplication = NormalizeApplication(key.SourceApplication)
    };

    /// <summary>
    /// <paramref name="entryKey"/> applies to the <paramref name="requested"/> input of the
    /// importing project: an application-specific entry only matches that application.
    /// </summary>
    public static bool Matches(ConversionKey entryKey, ConversionKey requested)
    {
        // Kind, design code and source name must all match, ignoring case and surrounding blanks.
        if (!SameItem(entryKey, requested))
        {
            return false;
        }

        string? application = NormalizeApplication(entryKey.SourceApplication);
        // An entry without an application matches any request, even one without an application. An
        // entry for "CadX" matches a request for " cadx " but not a request with no application.
        return application is null || TextEquals(application, NormalizeApplication(requested.SourceApplication));
    }

    /// <summary>
    /// True when the candidate duplicates this existing entry: same item, same application
    /// and same sequence of targets.
    /// </summary>
    public static bool IsSameEntry(ConversionEntry existing, NewConversionEntry candidate) =>
        SameItem(existing.Key, candidate.Key)
        && TextEquals(
            NormalizeApplication(existing.Key.SourceApplication),
            NormalizeApplication(candidate.Key.SourceApplication))
        && ConversionTargets.Targets(existing).SequenceEqual(ConversionTargets.Targets(candidate));

    /// <summary>
    /// The filter keeps entries whose design code and source application equal the given ones
    /// ignoring case and surrounding blanks, whose kind is the given one, and which contain the
    /// text in the source name, a target name or the origin project.
    /// </summary>
    public static bool MatchesFilter(ConversionEntry entry, ConversionEntryFilter filter)
    {
        if (filter.DesignCode is not null && !TextEquals(entry.Key.DesignCode, filter.DesignCode))
        {
            return false;
        }

        if (filter.Kind is { } kind && entry.Key.Kind != kind)
        {
            return false;
        }

        // Once this filter is set, entries stored without an application never match.
        if (filter.SourceApplication is not null && !TextEquals(entry.Key.SourceApplication, filter.SourceApplication))
        {
            return false;
        }

        // Blank text matches every entry; otherwise the trimmed text is searched as a
        // case-insensitive substring.
        return string.IsNullOrWhiteSpace(filter.Text) || ContainsText(entry, filter.Text.Trim());
    }

    private static bool SameItem(ConversionKey a, ConversionKey b) =>
        a.Kind == b.Kind
        && TextEquals(a.DesignCode, b.DesignCode)
        && TextEquals(a.SourceName, b.SourceName);

    private static bool ContainsText(ConversionEntry entry, string text) =>
        entry.Key.SourceName.Contains(text, StringComparison.OrdinalIgnoreCase)
        || ConversionTargets.Targets(entry).Any(target => target.DisplayName.Contains(text, StringComparison.OrdinalIgnoreCase))
        || (entry.OriginProject?.Contains(text, StringComparison.OrdinalIgnoreCase) ?? false);

    private static string? NormalizeApplication(string? application) =>
        string.IsNullOrWhiteSpace(application) ? null : application.Trim();

    /// <summary>
    /// Null equals only null, so "" and null differ; " Abc" equals "abc".
    /// </summary>
    private static bool TextEquals(string? a, string? b) =>
        string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
}
