using CI;

namespace PrideZa.CssData.Materials;

/// <summary>
/// The materials a cross-section editor offers, by editor id, and the design code they belong to.
/// <see cref="Changed"/> is raised when a material is added.
/// </summary>
public interface IMaterialSource
{
    IReadOnlyList<MaterialRef> Materials { get; }

    CountryCode CountryCode { get; }

    event Action? Changed;
}
