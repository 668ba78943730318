/*
 * Value converters of the structural model's 3D geometry (CI.Geometry3D) into the geometry of the
 * source models: points, vectors, segments, polylines, regions and local coordinate systems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using Target = PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Converters.StructuralModel.Geometry3D;

public class Point3DConverter
{
    /// <summary>A null point gives the origin.</summary>
    public Target.Point3D Convert(IPoint3D point) =>
        point == null ? new Target.Point3D(0, 0, 0) : new Target.Point3D(point.X, point.Y, point.Z);
}

public class Vector3DConverter
{
    public Target.Vector3D Convert(Vector3D vector) => new Target.Vector3D(vector.DirectionX, vector.DirectionY, vector.DirectionZ);
}

public class Segment3DConverter
{
    private readonly Point3DConverter _pointConverter;

    public Segment3DConverter(Point3DConverter pointConverter)
    {
        _pointConverter = pointConverter;
    }

    public Target.Segment3D Convert(ISegment3D source) => source switch
    {
        IArcSegment3D arc => new Target.ArcSegment3D
        {
            StartPoint = _pointConverter.Convert(arc.StartPoint),
            PointOnArc = _pointConverter.Convert(arc.IntermedPoint),
            EndPoint = _pointConverter.Convert(arc.EndPoint),
        },
        ILineSegment3D line => new Target.LineSegment3D
        {
            StartPoint = _pointConverter.Convert(line.StartPoint),
            EndPoint = _pointConverter.Convert(line.EndPoint),
        },
        null => throw new ArgumentNullException(nameof(source)),
        _ => throw new NotSupportedException($"Conversion of a segment of type {source.GetType().Name} is not supported."),
    };
}

public class PolyLine3DConverter
{
    private readonly Point3DConverter _pointConverter;
    private readonly Segment3DConverter _segmentConverter;

    public PolyLine3DConverter(Point3DConverter pointConverter, Segment3DConverter segmentConverter)
    {
        _pointConverter = pointConverter;
        _segmentConverter = segmentConverter;
    }

    /// <summary>The segments in source order; a polyline without segments gives an empty one.</summary>
    public Target.PolyLine3D Convert(IPolyLine3D source)
    {
        ArgumentNullException.ThrowIfNull(source);
        return new Target.PolyLine3D
        {
            Segments = (source.Segments ?? (IList<ISegment3D>)Array.Empty<ISegment3D>()).Select(_segmentConverter.Convert).ToList(),
        };
    }
}

public class Region3DConverter
{
    private readonly PolyLine3DConverter _polyLineConverter;

    public Region3DConverter(PolyLine3DConverter polyLineConverter, LocalCoordinateSystemConverter lcsConverter)
    {
        _polyLineConverter = polyLineConverter;
    }

    public Target.Region3D Convert(IRegion3D source)
    {
        ArgumentNullException.ThrowIfNull(source);
        return new Target.Region3D
        {
            Outline = _polyLineConverter.Convert(source.Outline),
            Openings = (source.Openings ?? (IList<IPolyLine3D>)Array.Empty<IPolyLine3D>()).Select(_polyLineConverter.Convert).ToList(),
        };
    }
}

/// <summary>
/// Local coordinate systems of elements. A system given by its axis vectors is taken as it is (axes
/// scaled to unit length, origin at zero); a Z-up system depends on its segment and is evaluated on it.
/// </summary>
public class LocalCoordinateSystemConverter
{
    private readonly Vector3DConverter _vector3DConverter;
    private readonly Point3DConverter _point3DConverter;

    public LocalCoordinateSystemConverter(Vector3DConverter vector3DConverter, Point3DConverter point3DConverter)
    {
        _vector3DConverter = vector3DConverter;
        _point3DConverter = point3DConverter;
    }

    public Target.LocalCoordinateSystem Convert(CoordSystem source) => source switch
    {
        CI.StructModel.CoordSystemByVector byVector => new Target.LocalCoordinateSystem
        {
            Origin = new Target.Point3D(0, 0, 0),
            XAxis = _vector3DConverter.Convert(byVector.VecX.Normalize),
            YAxis = _vector3DConverter.Convert(byVector.VecY.Normalize),
            ZAxis = _vector3DConverter.Convert(byVector.VecZ.Normalize),
        },
        null => throw new ArgumentNullException(nameof(source)),
        _ => throw new NotSupportedException("Unsupported CoordSystem type: " + source.GetType().Name),
    };

    /// <summary>The Z-up system of <paramref name="segment"/>, placed at its start point.</summary>
    public Target.LocalCoordinateSystem Convert(CoordSystemByZup source, ISegment3D segment)
    {
        ArgumentNullException.ThrowIfNull(source);
        IMatrix44 matrix = source.GetCoordinateSystemMatrix(segment);
        return new Target.LocalCoordinateSystem
        {
            Origin = _point3DConverter.Convert(matrix.Origin),
            XAxis = _vector3DConverter.Convert(matrix.AxisX),
            YAxis = _vector3DConverter.Convert(matrix.AxisY),
            ZAxis = _vector3DConverter.Convert(matrix.AxisZ),
        };
    }
}
