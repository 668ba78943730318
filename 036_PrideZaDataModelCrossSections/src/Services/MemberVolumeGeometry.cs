using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.CrossSections.Services;

/// <summary>
/// The space a member's cross-section takes up: the envelope of its shape, and the boxes swept by it along a
/// member or reaching out from a member end.
/// </summary>
public static class MemberVolumeGeometry
{
    /// <summary>
    /// The envelope of <paramref name="shape"/>; false for no shape, a shape whose kind has no outline here, or
    /// dimensions that leave no area.
    /// </summary>
    public static bool TryGetEnvelope(Shape? shape, out SectionEnvelope envelope)
    {
        if (shape is null)
        {
            envelope = default;
            return false;
        }

        return ShapeSections.TryGetEnvelope(shape, out envelope);
    }
}
