/*
 * Value converters of the structural model's 2D geometry (CI.Geometry2D, the outlines of
 * cross-section components) into the 2D geometry of the source models.
 */
using System;
using System.Linq;
using CI.Geometry2D;
using Target = PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Converters.StructuralModel.Geometry2D;

public class Segment2DConverter
{
    /// <summary>A straight or circular segment; it starts where the segment before it ends.</summary>
    public Target.Segment2D Convert(ISegment2D source) => source switch
    {
        LineSegment2D line => new Target.LineSegment2D { EndPoint = new Target.Point2D(line.EndPoint.X, line.EndPoint.Y) },
        CircularArcSegment2D arc => new Target.ArcSegment2D
        {
            Point = new Target.Point2D(arc.Point.X, arc.Point.Y),
            EndPoint = new Target.Point2D(arc.EndPoint.X, arc.EndPoint.Y),
        },
        null => throw new ArgumentNullException(nameof(source)),
        _ => throw new NotSupportedException($"Conversion of a 2D segment of type {source.GetType().Name} is not supported."),
    };
}

public class PolyLine2DConverter
{
    private readonly Segment2DConverter _segmentConverter;

    public PolyLine2DConverter(Segment2DConverter segmentConverter)
    {
        _segmentConverter = segmentConverter;
    }

    public Target.PolyLine2D Convert(IPolyLine2D source)
    {
        ArgumentNullException.ThrowIfNull(source);
        return new Target.PolyLine2D
        {
            StartPoint = new Target.Point2D(source.StartPoint.X, source.StartPoint.Y),
            Segments = source.Segments.Select(_segmentConverter.Convert).ToList(),
        };
    }

    /// <summary>A region: its outline and its openings, in source order.</summary>
    public Target.Region2D Convert(IRegion2D source)
    {
        ArgumentNullException.ThrowIfNull(source);
        return new Target.Region2D
        {
            Outline = Convert(source.Outline),
            Openings = source.Openings.Select(Convert).ToList(),
        };
    }
}
