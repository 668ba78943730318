namespace PrideZa.DataModel.Common.Entities;

/// <summary>
/// Where a library item (such as a cross-section) was taken from. A value held by entities.
/// </summary>
public abstract record LibraryReference;

/// <summary>
/// An item of a named table of the material and profile library (MPRL).
/// </summary>
public sealed record NameTableMprlReference : LibraryReference
{
    public Guid DatabaseTableUniqueId { get; init; }

    public string Name { get; init; }
}

/// <summary>
/// An item of the user's own cross-section library.
/// </summary>
public sealed record UserCssReference : LibraryReference
{
    public Guid UniqueElementId { get; init; }

    public bool IsGeneralCss { get; init; }
}
