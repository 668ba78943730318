namespace PrideZa.ConversionLibrary;

/// <summary>
/// Filter for listing library entries; unset members match everything.
/// </summary>
public sealed record ConversionEntryFilter(
    string? DesignCode = null,
    ConversionKind? Kind = null,
    string? SourceApplication = null,
    string? Text = null);
