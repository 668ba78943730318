/*
 * Converts a source physical member into a geometric member by importing each segment through the
 * converter context and collecting the results in source order. Each segment receives a
 * MemberSegmentConversionData with the member rotation, a position from the position source and
 * normalized end points, which the segment converter uses to reshape its reference line. The
 * normalization notes for both member ends are stored on the new member, and logger calls mark the
 * start and the success of the conversion.
 */
namespace PrideZa.DataModel.Converters.Geometric;

using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.Position;
using PrideZa.DataModel.Source.Physical.Entities;
using GeometricMember = PrideZa.DataModel.Geometric.Entities.Member;
using GeometricMemberSegment = PrideZa.DataModel.Geometric.Entities.MemberSegment;

public class MemberConverter(
    IMemberConverterLogger logger,
    MemberEndNormalizationSource normalization,
    SegmentPositionSource positions)
    : ModelItemConverter<Member, Entity, GeometricMember, Entity>
{
    private IMemberConverterLogger _logger = logger;
    private readonly MemberEndNormalizationSource _normalization = normalization;
    private readonly SegmentPositionSource _positions = positions;

    protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj,
        object additionalData = null)
    {
        // A null obj casts to null and is rejected below with ArgumentNullException.
        Member sourceMember = (Member)obj;
        if (sourceMember == null)
        {
            throw new ArgumentNullException(nameof(sourceMember));
        }

        _logger.MemberStarted(sourceMember.Id);

        List<GeometricMemberSegment> segments = new();
        MemberEndNormalizer.NormalizedEnds ends = _normalization.For(sourceMember.Id);
        // With one segment it is both first and last and gets both normalized ends; with none the
        // loop does not run and the member has no segments.
        int lastIndex = sourceMember.MemberSegments.Count - 1;
        for (int i = 0; i < sourceMember.MemberSegments.Count; i++)
        {
            PrideZa.DataModel.Source.Physical.Entities.MemberSegment sourceSegment = sourceMember.MemberSegments[i];
            MemberSegmentConversionData data = new(
                RotationLcs: sourceMember.RotationLcs,
                NormalizedStart: i == 0 ? ends.Start : null,
                NormalizedEnd: i == lastIndex ? ends.End : null,
                Position: _positions.Current.Of(sourceSegment));
            GeometricMemberSegment converted = ctx.Import<GeometricMemberSegment>(sourceSegment, data);
            segments.Add(converted);
        }

        GeometricMember geometricMember = new()
        {
            Name = sourceMember.Name,
            Segments = segments.ToEntityList(),
            RotationX = sourceMember.RotationLcs,
            MirrorY = sourceMember.MirrorY,
            StartNormalization = _normalization.Stored(ends.StartNote),
            EndNormalization = _normalization.Stored(ends.EndNote)
        };

        _logger.MemberSucceeded(geometricMember.Id, sourceMember.Name, geometricMember.Segments.Count);
        return geometricMember;
    }
}
