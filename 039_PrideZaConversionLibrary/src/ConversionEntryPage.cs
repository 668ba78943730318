namespace PrideZa.ConversionLibrary;

/// <summary>
/// One page of library entries together with the matching total count.
/// </summary>
public sealed record ConversionEntryPage(
    IReadOnlyList<ConversionEntry> Entries,
    int TotalCount);
