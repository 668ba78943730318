/*
 * Defines the version-1 DTO shapes of the 2D geometry values. A point holds X and Y. Each larger
 * shape holds its parts as nested ValueDto members or lists of them: a region nests polylines, a
 * polyline nests a start point and segments, and a segment nests points. Each list entry keeps its
 * own type id.
 */
namespace PrideZa.DataModel.Serialization.Dto.Common.Geometry2D;

internal sealed class Point2DDto_v1 : ValueDto
{
    public override string TypeId => "point-2d";

    public override int Version => 1;

    public double X { get; set; }
    public double Y { get; set; }
}

/// <summary>A segment starts where the one before it ends, so only its end point is recorded.</summary>
internal sealed class LineSegment2DDto_v1 : ValueDto
{
    public override string TypeId => "line-segment-2d";

    public override int Version => 1;

    public ValueDto EndPoint { get; set; }
}

/// <summary>
/// The arc's start is not recorded either; only Point and EndPoint are written, each as a nested
/// point value.
/// </summary>
internal sealed class ArcSegment2DDto_v1 : ValueDto
{
    public override string TypeId => "arc-segment-2d";

    public override int Version => 1;

    public ValueDto Point { get; set; }
    public ValueDto EndPoint { get; set; }
}

internal sealed class PolyLine2DDto_v1 : ValueDto
{
    public override string TypeId => "poly-line-2d";

    public override int Version => 1;

    /// <summary>
    /// StartPoint gives where the first segment begins, because every segment records only where it
    /// ends.
    /// </summary>
    public ValueDto StartPoint { get; set; }
    public List<ValueDto> Segments { get; set; }
}

internal sealed class Polygon2DDto_v1 : ValueDto
{
    public override string TypeId => "polygon-2d";

    public override int Version => 1;

    public List<ValueDto> Points { get; set; }
}

internal sealed class Region2DDto_v1 : ValueDto
{
    public override string TypeId => "region-2d";

    public override int Version => 1;

    public ValueDto Outline { get; set; }
    /// <summary>
    /// A null Openings list, like the other lists here, restores as an empty list.
    /// </summary>
    public List<ValueDto> Openings { get; set; }
}
