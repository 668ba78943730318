using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Serialization.Dto.Common.Geometry2D;

namespace PrideZa.DataModel.Serialization.Dto.Common;

internal sealed class Point2DMapper : IValueDtoMapper<Point2D, Point2DDto_v1>
{
    public string TypeId => "point-2d";
    public int Version => 1;
    public Type ValueType => typeof(Point2D);
    public Type DtoType => typeof(Point2DDto_v1);

    public Point2DDto_v1 ToDto(Point2D source, IDtoCaptureContext context) => new() { X = source.X, Y = source.Y };

    /// <summary>
    /// Point2D is built through its two-argument constructor, while the other 2D values here are
    /// built with initializers.
    /// </summary>
    public Point2D ToDomain(Point2DDto_v1 source, IDtoRestoreContext context) => new(source.X, source.Y);
}

internal sealed class LineSegment2DMapper : IValueDtoMapper<LineSegment2D, LineSegment2DDto_v1>
{
    public string TypeId => "line-segment-2d";
    public int Version => 1;
    public Type ValueType => typeof(LineSegment2D);
    public Type DtoType => typeof(LineSegment2DDto_v1);

    /// <summary>
    /// Only EndPoint is captured, since a segment's start is the end of the segment before it.
    /// </summary>
    public LineSegment2DDto_v1 ToDto(LineSegment2D source, IDtoCaptureContext context) => new() { EndPoint = context.ToValueDto(source.EndPoint) };

    public LineSegment2D ToDomain(LineSegment2DDto_v1 source, IDtoRestoreContext context) =>
        new() { EndPoint = DtoRead.Value<Point2D>(context, source.EndPoint, TypeId, "EndPoint") };
}

internal sealed class ArcSegment2DMapper : IValueDtoMapper<ArcSegment2D, ArcSegment2DDto_v1>
{
    public string TypeId => "arc-segment-2d";
    public int Version => 1;
    public Type ValueType => typeof(ArcSegment2D);
    public Type DtoType => typeof(ArcSegment2DDto_v1);

    public ArcSegment2DDto_v1 ToDto(ArcSegment2D source, IDtoCaptureContext context) =>
        new() { Point = context.ToValueDto(source.Point), EndPoint = context.ToValueDto(source.EndPoint) };

    public ArcSegment2D ToDomain(ArcSegment2DDto_v1 source, IDtoRestoreContext context) => new()
    {
        Point = DtoRead.Value<Point2D>(context, source.Point, TypeId, "Point"),
        EndPoint = DtoRead.Value<Point2D>(context, source.EndPoint, TypeId, "EndPoint"),
    };
}

internal sealed class PolyLine2DMapper : IValueDtoMapper<PolyLine2D, PolyLine2DDto_v1>
{
    public string TypeId => "poly-line-2d";
    public int Version => 1;
    public Type ValueType => typeof(PolyLine2D);
    public Type DtoType => typeof(PolyLine2DDto_v1);

    public PolyLine2DDto_v1 ToDto(PolyLine2D source, IDtoCaptureContext context) => new()
    {
        StartPoint = context.ToValueDto(source.StartPoint),
        Segments = CommonValueLists.Capture(source.Segments, context),
    };

    /// <summary>
    /// Entries are read as Segment2D rather than as one concrete segment type. CommonValueLists
    /// sends each entry through the mapper of its own type id.
    /// </summary>
    public PolyLine2D ToDomain(PolyLine2DDto_v1 source, IDtoRestoreContext context) => new()
    {
        StartPoint = DtoRead.Value<Point2D>(context, source.StartPoint, TypeId, "StartPoint"),
        Segments = CommonValueLists.Restore<Segment2D>(source.Segments, context, TypeId, "Segments"),
    };
}

internal sealed class Polygon2DMapper : IValueDtoMapper<Polygon2D, Polygon2DDto_v1>
{
    public string TypeId => "polygon-2d";
    public int Version => 1;
    public Type ValueType => typeof(Polygon2D);
    public Type DtoType => typeof(Polygon2DDto_v1);

    public Polygon2DDto_v1 ToDto(Polygon2D source, IDtoCaptureContext context) => new() { Points = CommonValueLists.Capture(source.Points, context) };

    /// <summary>
    /// A DTO whose Points list is null restores a polygon with an empty point list.
    /// </summary>
    public Polygon2D ToDomain(Polygon2DDto_v1 source, IDtoRestoreContext context) =>
        new() { Points = CommonValueLists.Restore<Point2D>(source.Points, context, TypeId, "Points") };
}

internal sealed class Region2DMapper : IValueDtoMapper<Region2D, Region2DDto_v1>
{
    public string TypeId => "region-2d";
    public int Version => 1;
    public Type ValueType => typeof(Region2D);
    public Type DtoType => typeof(Region2DDto_v1);

    /// <summary>
    /// The outline goes through the PolyLine2D mapper, and each opening goes through it as well as
    /// an entry of the Openings list.
    /// </summary>
    public Region2DDto_v1 ToDto(Region2D source, IDtoCaptureContext context) => new()
    {
        Outline = context.ToValueDto(source.Outline),
        Openings = CommonValueLists.Capture(source.Openings, context),
    };

    /// <summary>
    /// Outline is read with Value, as a PolyLine2D, while Openings is read as a list of PolyLine2D
    /// that comes back empty when the DTO left it null.
    /// </summary>
    public Region2D ToDomain(Region2DDto_v1 source, IDtoRestoreContext context) => new()
    {
        Outline = DtoRead.Value<PolyLine2D>(context, source.Outline, TypeId, "Outline"),
        Openings = CommonValueLists.Restore<PolyLine2D>(source.Openings, context, TypeId, "Openings"),
    };
}
