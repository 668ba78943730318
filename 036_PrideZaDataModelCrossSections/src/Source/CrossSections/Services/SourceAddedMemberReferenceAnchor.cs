using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.Source.CrossSections.Services;

/// <summary>
/// Where an added member's reference line runs in the plane of a source cross-section.
/// </summary>
public static class SourceAddedMemberReferenceAnchor
{
    /// <summary>
    /// The offset (along the section's y, along its z) from the centroid of the section's drawable shape to the
    /// reference line through <paramref name="insertionPoint"/>, plus the eccentricity (<paramref name="eccentricityY"/>,
    /// <paramref name="eccentricityZ"/>). A section without a drawable shape (one only named) adds no offset.
    /// </summary>
    public static (double Horizontal, double Vertical) CombineWithEccentricity(
        CrossSection? crossSection, InsertionPoints insertionPoint, bool mirrorY, double eccentricityY, double eccentricityZ)
    {
        Shape? shape = SourceCrossSectionShape.Drawable((crossSection as SingleMaterialCrossSection)?.Shape);
        (double horizontal, double vertical) = shape is null
            ? (0.0, 0.0)
            : AddedMemberReferenceAnchor.CentroidToReferenceLine(shape, insertionPoint, mirrorY);
        return (horizontal + eccentricityY, vertical + eccentricityZ);
    }
}
