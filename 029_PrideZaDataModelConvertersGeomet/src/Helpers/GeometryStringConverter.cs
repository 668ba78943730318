using System.Globalization;
using System.Text;
using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Converters.Geometric.Helpers;

/// <summary>
/// Writes plate outlines as the polygon text the plate operations carry (PolygonData).
/// </summary>
public static class GeometryStringConverter
{
    /// <summary>
    /// The region as path text, invariant culture: each polyline, the outline first and then every
    /// opening, is "M x y", then "L x y" per line segment and "A px py x y" per arc segment (px py a
    /// point on the arc), closed by "Z"; polylines are separated by a space. Null gives null.
    /// </summary>
    public static string Region2DToString(Region2D region)
    {
        if (region?.Outline is null)
        {
            return null;
        }

        var text = new StringBuilder();
        Append(text, region.Outline);
        foreach (PolyLine2D opening in region.Openings)
        {
            text.Append(' ');
            Append(text, opening);
        }

        return text.ToString();
    }

    private static void Append(StringBuilder text, PolyLine2D polyline)
    {
        text.Append("M ").Append(Coordinates(polyline.StartPoint));
        foreach (Segment2D segment in polyline.Segments)
        {
            if (segment is ArcSegment2D arc)
            {
                text.Append(" A ").Append(Coordinates(arc.Point)).Append(' ').Append(Coordinates(arc.EndPoint));
            }
            else
            {
                text.Append(" L ").Append(Coordinates(segment.EndPoint));
            }
        }

        text.Append(" Z");
    }

    private static string Coordinates(Point2D point) =>
        point.X.ToString("R", CultureInfo.InvariantCulture) + " " + point.Y.ToString("R", CultureInfo.InvariantCulture);
}
