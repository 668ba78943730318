/*
 * Converts one source member segment into a geometric segment, importing both cross sections
 * through the converter context and copying the coordinate system. Position data comes from the
 * MemberSegmentConversionData passed by the member converter, or from the source segment itself
 * when none is supplied. The reference line is moved to any normalized end points unless that
 * would shrink it to near zero length. Logger calls report the start, the resulting coordinates
 * and cross-section ids, and success.
 */
namespace PrideZa.DataModel.Converters.Geometric;

using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Position;
using PrideZa.DataModel.CrossSections;
using GeometricMemberSegment = PrideZa.DataModel.Geometric.Entities.MemberSegment;

public class MemberSegmentConverter(
    IMemberSegmentLogger logger) :
    ModelItemConverter<PrideZa.DataModel.Source.Physical.Entities.MemberSegment, Entity,
        GeometricMemberSegment, Entity>
{
    private readonly IMemberSegmentLogger _logger = logger;

    /// <summary>
    /// Squared threshold matching a segment length of 1e-9, so the check needs no square root.
    /// </summary>
    private const double MinSegmentLengthSquared = 1e-18;

    protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx,
        Entity obj, object additionalData = null)
    {
        PrideZa.DataModel.Source.Physical.Entities.MemberSegment sourceMemberSegment =
            (PrideZa.DataModel.Source.Physical.Entities.MemberSegment)obj;
        if (sourceMemberSegment == null)
        {
            throw new ArgumentNullException(nameof(sourceMemberSegment));
        }

        _logger.MemberSegmentStarted(sourceMemberSegment.Id);

        CrossSections.CrossSection beginCss = ctx.Import<CrossSections.CrossSection>(sourceMemberSegment.StartCrossSection);
        CrossSections.CrossSection endCss = ctx.Import<CrossSections.CrossSection>(sourceMemberSegment.EndCrossSection);

        // Null when additionalData is null or not this struct type.
        MemberSegmentConversionData? data = additionalData as MemberSegmentConversionData?;
        SegmentPosition position = data?.Position ?? SegmentPosition.Of(sourceMemberSegment);
        GeometricMemberSegment res = new()
        {
            InsertionPoint = position.InsertionPoint,
            Lcs = sourceMemberSegment.Lcs,
            ReferenceLine = Normalize(sourceMemberSegment.Segment, data),
            BeginEccentricity = position.BeginEccentricity,
            EndEccentricity = position.EndEccentricity,
            EccentricityReference = position.EccentricityReference,
            BeginCss = beginCss,
            EndCss = endCss
        };

        _logger.Properties(res.ReferenceLine.StartPoint.X,
            res.ReferenceLine.StartPoint.Y,
            res.ReferenceLine.StartPoint.Z,
            res.ReferenceLine.EndPoint.X,
            res.ReferenceLine.EndPoint.Y,
            res.ReferenceLine.EndPoint.Z,
            res.InsertionPoint,
            res.BeginCss.Id,
            res.EndCss.Id);

        _logger.MemberSegmentSucceeded(res.Id);
        return res;
    }

    private static Segment3D Normalize(Segment3D segment, MemberSegmentConversionData? conversionData)
    {
        // No data, or data with neither end set, keeps the source line unchanged.
        if (conversionData is not { } data ||
            (data.NormalizedStart == null && data.NormalizedEnd == null))
        {
            return segment;
        }

        // A single missing end keeps its source point, so a first segment moves only its start.
        Point3D start = data.NormalizedStart ?? segment.StartPoint;
        Point3D end = data.NormalizedEnd ?? segment.EndPoint;

        // Example: start (0,0,0) and normalized end (0,0,5e-10) give 2.5e-19, below the threshold,
        // so the original segment is returned instead of a degenerate one.
        return !(SquaredDistance(start, end) < MinSegmentLengthSquared)
            ? segment with { StartPoint = start, EndPoint = end }
            : segment;
    }

    private static double SquaredDistance(Point3D a, Point3D b)
    {
        double dx = a.X - b.X;
        double dy = a.Y - b.Y;
        double dz = a.Z - b.Z;
        return dx * dx + dy * dy + dz * dz;
    }
}
