namespace PrideZa.DataModel.Source.CrossSections.Services;

/// <summary>
/// Decomposes source cross-sections into plates.
/// </summary>
public interface ISourceCrossSectionGeometryFactory
{
    /// <summary>
    /// The plates of <paramref name="crossSection"/>, about its centroid. A section that cannot be read as plates
    /// gives an empty list.
    /// </summary>
    Task<IReadOnlyList<CrossSectionPlate>> CreatePlates(CrossSection crossSection, CancellationToken cancellationToken);
}
