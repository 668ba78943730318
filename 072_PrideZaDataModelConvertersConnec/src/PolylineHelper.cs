/*
 * The outline of a polygon hole as the data model keeps it (text) and as the plate editor keeps it
 * (a region). The text holds the outline and then each opening, separated by '|': "M x y" starts a
 * polyline, "L x y" is a line to a point and "A x y x y" an arc through a point to its end point.
 * Numbers are invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using CI.Geometry2D;

namespace PrideZa.DataModel.Converters.Connection;

internal static class PolylineHelper
{
    public static string RegionToString(Region2D region)
    {
        ArgumentNullException.ThrowIfNull(region);
        IEnumerable<IPolyLine2D> polylines = new[] { region.Outline }.Concat(region.Openings).Where(p => p != null);
        return string.Join("|", polylines.Select(PolylineToString));
    }

    public static Region2D RegionFromString(string text)
    {
        ArgumentNullException.ThrowIfNull(text);
        List<PolyLine2D> polylines = text.Split('|', StringSplitOptions.RemoveEmptyEntries).Select(PolylineFromString).ToList();
        if (polylines.Count == 0)
        {
            throw new FormatException("A region needs an outline.");
        }

        return new Region2D(polylines[0], polylines.Skip(1));
    }

    private static string PolylineToString(IPolyLine2D polyline)
    {
        var text = new StringBuilder("M ").Append(Format(polyline.StartPoint));
        foreach (ISegment2D segment in polyline.Segments)
        {
            switch (segment)
            {
                case LineSegment2D line:
                    text.Append(" L ").Append(Format(line.EndPoint));
                    break;
                case CircularArcSegment2D arc:
                    text.Append(" A ").Append(Format(arc.Point)).Append(' ').Append(Format(arc.EndPoint));
                    break;
                default:
                    throw new NotSupportedException($"A hole outline holds lines and circular arcs, not {segment.GetType().Name}.");
            }
        }

        return text.ToString();
    }

    private static PolyLine2D PolylineFromString(string text)
    {
        string[] t = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (t.Length < 3 || t[0] != "M")
        {
            throw new FormatException($"A polyline starts with 'M x y': '{text}'.");
        }

        var polyline = new PolyLine2D { StartPoint = Parse(t, 1) };
        int i = 3;
        while (i < t.Length)
        {
            switch (t[i])
            {
                case "L":
                    polyline.Segments.Add(new LineSegment2D(Parse(t, i + 1)));
                    i += 3;
                    break;
                case "A":
                    polyline.Segments.Add(new CircularArcSegment2D(Parse(t, i + 3), Parse(t, i + 1)));
                    i += 5;
                    break;
                default:
                    throw new FormatException($"Unknown segment '{t[i]}' in '{text}'.");
            }
        }

        return polyline;
    }

    private static string Format(Point p) =>
        p.X.ToString("R", CultureInfo.InvariantCulture) + " " + p.Y.ToString("R", CultureInfo.InvariantCulture);

    private static Point Parse(string[] t, int i) =>
        new Point(double.Parse(t[i], NumberStyles.Float, CultureInfo.InvariantCulture), double.Parse(t[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture));
}
