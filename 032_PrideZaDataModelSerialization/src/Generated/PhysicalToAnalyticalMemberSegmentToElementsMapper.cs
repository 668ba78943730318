#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.PhysicalToAnalytical;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class PhysicalToAnalyticalMemberSegmentToElementsMapper : IEntityDtoMapper<MemberSegmentToElements, MemberSegmentToElementsDto_v1>
{
    public string TypeId => "physical-to-analytical-member-segment-to-elements";

    public int Version => 1;

    public Type DomainType => typeof(MemberSegmentToElements);

    public Type DtoType => typeof(MemberSegmentToElementsDto_v1);

    public MemberSegmentToElementsDto_v1 ToDto(MemberSegmentToElements source, IDtoCaptureContext context)
    {
        var dto = new MemberSegmentToElementsDto_v1();
        dto.Id = source.Id;
        // The cast and null-conditional access store null when the entity has no segment, so the
        // record's Segment stays optional.
        dto.Segment = ((PrideZa.DataModel.Source.Physical.Entities.MemberSegment?)(source.Segment))?.Id;
        var elementsIds = new List<Guid>();
        foreach (var item in source.Elements)
        {
            elementsIds.Add(item.Id);
        }
        dto.Elements = elementsIds;
        return dto;
    }

    public MemberSegmentToElements ToDomain(MemberSegmentToElementsDto_v1 source, IDtoRestoreContext context)
    {
        // The list starts empty, so a record whose Elements is null loads as an empty list instead
        // of failing.
        var elementsCollection = PrideZa.DataModel.Collections.EntityList<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReference>.Empty;
        if (source.Elements != null)
        {
            foreach (var itemId in source.Elements)
            {
                // Each id becomes a reference of type AnalyticalElementReference, added in stored
                // order. The returned list replaces the old one on every pass, so [a, b] loads as
                // two references in that order.
                elementsCollection = elementsCollection.AddReference(itemId, typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReference));
            }
        }
        return new MemberSegmentToElements
        {
            Id = source.Id,
            Elements = elementsCollection
        };
    }

    public void WireReferences(MemberSegmentToElements entity, MemberSegmentToElementsDto_v1 source)
    {
        if (source.Segment.HasValue)
        {
            var resolvedSegment = source.Segment.GetValueOrDefault();
            EntityRestore.SetReferenceById((PrideZa.DataModel.Entity)entity, "Segment", resolvedSegment, typeof(PrideZa.DataModel.Source.Physical.Entities.MemberSegment));
        }
    }
}
