namespace PrideZa.CssData.Data;

/// <summary>
/// Where a cross-section comes from: an element of an MPRL (profile library) table, or a custom
/// cross-section of the user library.
/// </summary>
public abstract record CssRef
{
    private CssRef() { }

    /// <summary>An element of the profile library, found by its table and name.</summary>
    public sealed record Mprl(Guid TableId, string ElementName) : CssRef;

    /// <summary>A cross-section of the user library; IsGeneralCss tells a general one from a parametric one.</summary>
    public sealed record Custom(Guid Id, bool IsGeneralCss) : CssRef;
}
