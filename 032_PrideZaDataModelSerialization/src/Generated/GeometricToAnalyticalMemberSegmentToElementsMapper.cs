using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class GeometricToAnalyticalMemberSegmentToElementsMapper : IEntityDtoMapper<MemberSegmentToElements, MemberSegmentToElementsDto_v1>
{
    public string TypeId => "geometric-to-analytical-member-segment-to-elements";
    public int Version => 1;
    public Type DomainType => typeof(MemberSegmentToElements);
    public Type DtoType => typeof(MemberSegmentToElementsDto_v1);

    public MemberSegmentToElementsDto_v1 ToDto(MemberSegmentToElements source, IDtoCaptureContext context)
    {
        // A null Segment is saved as a null id, which WireReferences later skips; Elements are
        // projected to their ids in list order.
        return new MemberSegmentToElementsDto_v1
        {
            Id = source.Id,
            Segment = source.Segment?.Id,
            Elements = source.Elements.Select(e => e.Id).ToList(),
        };
    }

    public MemberSegmentToElements ToDomain(MemberSegmentToElementsDto_v1 source, IDtoRestoreContext context)
    {
        var list = PrideZa.DataModel.Collections.EntityList<AnalyticalElementReference>.Empty;
        // A null id list restores as an empty Elements list rather than failing.
        if (source.Elements is not null)
        {
            foreach (var id in source.Elements)
            {
                // Each id is stored with the AnalyticalElementReference type, and the list is
                // reassigned because AddReference returns the extended list.
                list = list.AddReference(id, typeof(AnalyticalElementReference));
            }
        }

        return new MemberSegmentToElements { Id = source.Id, Elements = list };
    }

    public void WireReferences(MemberSegmentToElements entity, MemberSegmentToElementsDto_v1 source)
    {
        if (source.Segment.HasValue)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "Segment", source.Segment.Value, typeof(PrideZa.DataModel.Geometric.Entities.MemberSegment));
        }
    }
}
