using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.CrossSections.Services.Geometry;

/// <summary>
/// Geometry read off the data-model shapes where the shape itself does not state it.
/// </summary>
public static class ShapeGeometryConverter
{
    /// <summary>
    /// Whether the centre line of a general cold-formed shape closes on itself: it has at least two segments and
    /// its last end point lies within half the sheet thickness of its start point, so the sheet meets itself there.
    /// </summary>
    public static bool IsClosedCentreLine(GeneralColdFormed shape)
    {
        var centerline = shape.Centerline;
        if (centerline is null || centerline.Segments.Count < 2)
        {
            return false;
        }

        var start = centerline.StartPoint;
        var end = centerline.Segments[centerline.Segments.Count - 1].EndPoint;
        double gap = Math.Sqrt(((end.X - start.X) * (end.X - start.X)) + ((end.Y - start.Y) * (end.Y - start.Y)));
        return gap <= shape.Thickness / 2;
    }
}
