using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.CrossSections.Services;

/// <summary>
/// Where an added member's reference line runs in the plane of its section.
/// </summary>
public static class AddedMemberReferenceAnchor
{
    /// <summary>
    /// The offset (along the section's y, along its z) from the centroid of <paramref name="shape"/> to the member's
    /// reference line, which runs through <paramref name="insertionPoint"/>. A member mirrored about its y axis
    /// (<paramref name="mirrorY"/>) has the section upside down, so top and bottom change places. A shape that has
    /// no envelope gives no offset.
    /// </summary>
    /// <exception cref="NotSupportedException">The insertion point is not on the section's bounding box or axes.</exception>
    public static (double Horizontal, double Vertical) CentroidToReferenceLine(Shape shape, InsertionPoints insertionPoint, bool mirrorY)
    {
        if (!MemberVolumeGeometry.TryGetEnvelope(shape, out SectionEnvelope envelope))
        {
            return (0.0, 0.0);
        }

        return InsertionOffset(mirrorY ? envelope.MirroredY() : envelope, insertionPoint);
    }

    /// <summary>
    /// The insertion point as seen from the centroid: the left, right, bottom and top named by it are the edges of
    /// the envelope, the middle and centre are the centroid's own coordinates.
    /// </summary>
    internal static (double Y, double Z) InsertionOffset(SectionEnvelope envelope, InsertionPoints insertionPoint) => insertionPoint switch
    {
        InsertionPoints.CenterMiddle => (0.0, 0.0),
        InsertionPoints.LeftBottom => (envelope.Left, envelope.Bottom),
        InsertionPoints.LeftMiddle => (envelope.Left, 0.0),
        InsertionPoints.LeftTop => (envelope.Left, envelope.Top),
        InsertionPoints.MiddleBottom => (0.0, envelope.Bottom),
        InsertionPoints.MiddleTop => (0.0, envelope.Top),
        InsertionPoints.RightBottom => (envelope.Right, envelope.Bottom),
        InsertionPoints.RightMiddle => (envelope.Right, 0.0),
        InsertionPoints.RightTop => (envelope.Right, envelope.Top),
        _ => throw new NotSupportedException($"The insertion point {insertionPoint} does not lie on the section's bounding box or axes."),
    };
}
