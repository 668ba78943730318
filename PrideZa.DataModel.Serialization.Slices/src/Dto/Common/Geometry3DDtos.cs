/*
 * Plain data shapes for 3D geometry values, each naming its stored form with a TypeId string and a
 * Version number. Points and vectors hold three doubles. The compound shapes hold their parts as
 * ValueDto or as lists of ValueDto, so each nested value is stored as its own DTO. The mappers in
 * Geometry3DMappers fill these shapes and read them back.
 */
namespace PrideZa.DataModel.Serialization.Dto.Common.Geometry3D;

internal sealed class Point3DDto_v1 : ValueDto
{
    public override string TypeId => "point-3d";

    public override int Version => 1;

    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
}

internal sealed class Vector3DDto_v1 : ValueDto
{
    public override string TypeId => "vector-3d";

    public override int Version => 1;

    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
}

internal sealed class LineSegment3DDto_v1 : ValueDto
{
    public override string TypeId => "line-segment-3d";

    public override int Version => 1;

    /// <summary>
    /// Typed as the ValueDto base, not Point3DDto_v1; LineSegment3DMapper fills it through the
    /// capture context and reads it back as a Point3D.
    /// </summary>
    public ValueDto StartPoint { get; set; }
    public ValueDto EndPoint { get; set; }
}

internal sealed class ArcSegment3DDto_v1 : ValueDto
{
    public override string TypeId => "arc-segment-3d";

    public override int Version => 1;

    public ValueDto StartPoint { get; set; }
    public ValueDto PointOnArc { get; set; }
    public ValueDto EndPoint { get; set; }
}

internal sealed class LocalCoordinateSystemDto_v1 : ValueDto
{
    public override string TypeId => "local-coordinate-system";

    public override int Version => 1;

    public ValueDto Origin { get; set; }
    public ValueDto XAxis { get; set; }
    public ValueDto YAxis { get; set; }
    public ValueDto ZAxis { get; set; }
}

/// <summary>The segments in order, each a line or an arc segment.</summary>
internal sealed class PolyLine3DDto_v1 : ValueDto
{
    public override string TypeId => "poly-line-3d";

    public override int Version => 1;

    public List<ValueDto> Segments { get; set; }
}

internal sealed class Region3DDto_v1 : ValueDto
{
    public override string TypeId => "region-3d";

    public override int Version => 1;

    /// <summary>
    /// Outline is a single nested value and Openings a list of them; Region3DMapper reads each one
    /// as a PolyLine3D.
    /// </summary>
    public ValueDto Outline { get; set; }
    public List<ValueDto> Openings { get; set; }
}
