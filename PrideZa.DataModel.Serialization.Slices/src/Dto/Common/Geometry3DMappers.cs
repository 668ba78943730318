/*
 * Converts between the 3D geometry domain values and their version-1 DTOs, with one mapper per
 * type. Each mapper repeats its DTO's TypeId and Version and names its ValueType and DtoType,
 * which pairs a domain type with its stored form. Point and vector mappers copy X, Y and Z
 * directly. Compound values pass each nested part to the context's ToValueDto on capture, so no
 * nested DTO is built here. On restore they read each part back with DtoRead.Value, or with
 * CommonValueLists for lists.
 */
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Serialization.Dto.Common.Geometry3D;

namespace PrideZa.DataModel.Serialization.Dto.Common;

internal sealed class Point3DMapper : IValueDtoMapper<Point3D, Point3DDto_v1>
{
    /// <summary>
    /// Equals the TypeId and Version of Point3DDto_v1, so the mapper and the DTO name the same
    /// pair, "point-3d" version 1; every mapper below follows the same rule with its own DTO.
    /// </summary>
    public string TypeId => "point-3d";
    public int Version => 1;
    public Type ValueType => typeof(Point3D);
    public Type DtoType => typeof(Point3DDto_v1);

    public Point3DDto_v1 ToDto(Point3D source, IDtoCaptureContext context) => new() { X = source.X, Y = source.Y, Z = source.Z };

    /// <summary>
    /// No context is used: the three doubles go straight into the constructor, so a point stored as
    /// X=1, Y=2, Z=3 restores as (1, 2, 3).
    /// </summary>
    public Point3D ToDomain(Point3DDto_v1 source, IDtoRestoreContext context) => new(source.X, source.Y, source.Z);
}

internal sealed class Vector3DMapper : IValueDtoMapper<Vector3D, Vector3DDto_v1>
{
    public string TypeId => "vector-3d";
    public int Version => 1;
    public Type ValueType => typeof(Vector3D);
    public Type DtoType => typeof(Vector3DDto_v1);

    public Vector3DDto_v1 ToDto(Vector3D source, IDtoCaptureContext context) => new() { X = source.X, Y = source.Y, Z = source.Z };

    public Vector3D ToDomain(Vector3DDto_v1 source, IDtoRestoreContext context) => new(source.X, source.Y, source.Z);
}

internal sealed class LineSegment3DMapper : IValueDtoMapper<LineSegment3D, LineSegment3DDto_v1>
{
    public string TypeId => "line-segment-3d";
    public int Version => 1;
    public Type ValueType => typeof(LineSegment3D);
    public Type DtoType => typeof(LineSegment3DDto_v1);

    public LineSegment3DDto_v1 ToDto(LineSegment3D source, IDtoCaptureContext context) =>
        new() { StartPoint = context.ToValueDto(source.StartPoint), EndPoint = context.ToValueDto(source.EndPoint) };

    /// <summary>
    /// Each end point is read as a Point3D from its nested DTO, and this mapper's TypeId and the
    /// member name are passed along as extra arguments.
    /// </summary>
    public LineSegment3D ToDomain(LineSegment3DDto_v1 source, IDtoRestoreContext context) => new()
    {
        StartPoint = DtoRead.Value<Point3D>(context, source.StartPoint, TypeId, "StartPoint"),
        EndPoint = DtoRead.Value<Point3D>(context, source.EndPoint, TypeId, "EndPoint"),
    };
}

internal sealed class ArcSegment3DMapper : IValueDtoMapper<ArcSegment3D, ArcSegment3DDto_v1>
{
    public string TypeId => "arc-segment-3d";
    public int Version => 1;
    public Type ValueType => typeof(ArcSegment3D);
    public Type DtoType => typeof(ArcSegment3DDto_v1);

    public ArcSegment3DDto_v1 ToDto(ArcSegment3D source, IDtoCaptureContext context) => new()
    {
        StartPoint = context.ToValueDto(source.StartPoint),
        PointOnArc = context.ToValueDto(source.PointOnArc),
        EndPoint = context.ToValueDto(source.EndPoint),
    };

    public ArcSegment3D ToDomain(ArcSegment3DDto_v1 source, IDtoRestoreContext context) => new()
    {
        StartPoint = DtoRead.Value<Point3D>(context, source.StartPoint, TypeId, "StartPoint"),
        PointOnArc = DtoRead.Value<Point3D>(context, source.PointOnArc, TypeId, "PointOnArc"),
        EndPoint = DtoRead.Value<Point3D>(context, source.EndPoint, TypeId, "EndPoint"),
    };
}

internal sealed class LocalCoordinateSystemMapper : IValueDtoMapper<LocalCoordinateSystem, LocalCoordinateSystemDto_v1>
{
    public string TypeId => "local-coordinate-system";
    public int Version => 1;
    public Type ValueType => typeof(LocalCoordinateSystem);
    public Type DtoType => typeof(LocalCoordinateSystemDto_v1);

    public LocalCoordinateSystemDto_v1 ToDto(LocalCoordinateSystem source, IDtoCaptureContext context) => new()
    {
        Origin = context.ToValueDto(source.Origin),
        XAxis = context.ToValueDto(source.XAxis),
        YAxis = context.ToValueDto(source.YAxis),
        ZAxis = context.ToValueDto(source.ZAxis),
    };

    /// <summary>
    /// Origin is read as a Point3D and each of the three axes as a Vector3D.
    /// </summary>
    public LocalCoordinateSystem ToDomain(LocalCoordinateSystemDto_v1 source, IDtoRestoreContext context) => new()
    {
        Origin = DtoRead.Value<Point3D>(context, source.Origin, TypeId, "Origin"),
        XAxis = DtoRead.Value<Vector3D>(context, source.XAxis, TypeId, "XAxis"),
        YAxis = DtoRead.Value<Vector3D>(context, source.YAxis, TypeId, "YAxis"),
        ZAxis = DtoRead.Value<Vector3D>(context, source.ZAxis, TypeId, "ZAxis"),
    };
}

internal sealed class PolyLine3DMapper : IValueDtoMapper<PolyLine3D, PolyLine3DDto_v1>
{
    public string TypeId => "poly-line-3d";
    public int Version => 1;
    public Type ValueType => typeof(PolyLine3D);
    public Type DtoType => typeof(PolyLine3DDto_v1);

    public PolyLine3DDto_v1 ToDto(PolyLine3D source, IDtoCaptureContext context) =>
        new() { Segments = CommonValueLists.Capture(source.Segments, context) };

    /// <summary>
    /// Items are restored as Segment3D, the list's element type here, and not as a single concrete
    /// segment kind.
    /// </summary>
    public PolyLine3D ToDomain(PolyLine3DDto_v1 source, IDtoRestoreContext context) =>
        new() { Segments = CommonValueLists.Restore<Segment3D>(source.Segments, context, TypeId, "Segments") };
}

internal sealed class Region3DMapper : IValueDtoMapper<Region3D, Region3DDto_v1>
{
    public string TypeId => "region-3d";
    public int Version => 1;
    public Type ValueType => typeof(Region3D);
    public Type DtoType => typeof(Region3DDto_v1);

    public Region3DDto_v1 ToDto(Region3D source, IDtoCaptureContext context) => new()
    {
        Outline = context.ToValueDto(source.Outline),
        Openings = CommonValueLists.Capture(source.Openings, context),
    };

    /// <summary>
    /// The outline is read with DtoRead.Value and the openings with CommonValueLists.Restore; both
    /// read PolyLine3D and take the same TypeId and member-name arguments.
    /// </summary>
    public Region3D ToDomain(Region3DDto_v1 source, IDtoRestoreContext context) => new()
    {
        Outline = DtoRead.Value<PolyLine3D>(context, source.Outline, TypeId, "Outline"),
        Openings = CommonValueLists.Restore<PolyLine3D>(source.Openings, context, TypeId, "Openings"),
    };
}
