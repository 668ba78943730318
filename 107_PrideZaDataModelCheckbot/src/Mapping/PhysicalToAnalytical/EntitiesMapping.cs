using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Collections;
using PhysicalEntities = PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical;

/// <summary>
/// Mapping of the physical members to the analytical members generated for them.
/// </summary>
public record EntitiesMapping : Entity
{
    [Aggregate]
    public required EntityDictionary<PhysicalEntities.Member, MemberToMember1D> Members
    {
        get => GetRefDictionary<PhysicalEntities.Member, MemberToMember1D>();
        init => SetRefDictionary(value);
    }
}

/// <summary>
/// One physical member segment and the analytical elements generated for it.
/// </summary>
public record MemberSegmentToElements : Entity
{
    [Loose]
    public PhysicalEntities.MemberSegment? Segment
    {
        get => GetRefNullable<PhysicalEntities.MemberSegment>();
        init => SetRef(value);
    }

    [Aggregate]
    public EntityList<AnalyticalElementReference> Elements
    {
        get => GetRefList<AnalyticalElementReference>();
        init => SetRefList(value);
    }
}
