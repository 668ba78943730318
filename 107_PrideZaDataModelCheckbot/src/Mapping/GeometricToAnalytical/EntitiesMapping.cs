using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.Analytical.Entities;
using GeometricEntities = PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;

/// <summary>
/// Mapping of the geometric members to the analytical elements they were matched with.
/// </summary>
public record EntitiesMapping : Entity
{
    [Aggregate]
    public required EntityDictionary<GeometricEntities.Member, MemberMappingBase> Members
    {
        get => GetRefDictionary<GeometricEntities.Member, MemberMappingBase>();
        init => SetRefDictionary(value);
    }
}

/// <summary>
/// Base of the mapping kinds of one geometric member.
/// </summary>
public abstract record MemberMappingBase : Entity
{
    [Reference]
    public GeometricEntities.Member GeometricMember
    {
        get => GetRef<GeometricEntities.Member>();
        init => SetRef(value);
    }
}

/// <summary>
/// How a geometric member maps to the analytical model: segment by segment, with the measurements and the decisions
/// the mapping was made by.
/// </summary>
public record MemberMapping : MemberMappingBase
{
    public MemberMappingType Type { get; init; }

    public MemberSplitMode SplitMode { get; init; }

    /// <summary>
    /// The measurements the mapping was scored by; null when it was not scored.
    /// </summary>
    public MappingSignals? Signals { get; init; }

    public MappingCategory Category { get; init; }

    public MappingReasonCodes ReasonCodes { get; init; }

    public MappingReasonCodes StartReasonCodes { get; init; }

    public MappingReasonCodes EndReasonCodes { get; init; }

    public MemberEndMode StartEndMode { get; init; }

    public MemberEndMode EndEndMode { get; init; }

    public IReadOnlyList<MappingDecision> Decisions { get; init; } = Array.Empty<MappingDecision>();

    /// <summary>
    /// How many decisions were left out of <see cref="Decisions"/> to bound its size.
    /// </summary>
    public int DroppedDecisionCount { get; init; }

    /// <summary>
    /// The decisions were made against a model that has changed since.
    /// </summary>
    public bool DecisionsStale { get; init; }

    /// <summary>
    /// The operator confirmed the mapping.
    /// </summary>
    public bool Confirmed { get; init; }

    public IReadOnlyList<ConnectionReadPoint> ConnectionReadPoints { get; init; } = Array.Empty<ConnectionReadPoint>();

    [Aggregate]
    public EntityList<MemberSegmentToElements> SegmentsToElements
    {
        get => GetRefList<MemberSegmentToElements>();
        init => SetRefList(value);
    }
}

/// <summary>
/// One geometric member segment and the analytical elements it maps to.
/// </summary>
public record MemberSegmentToElements : Entity
{
    [Loose]
    public GeometricEntities.MemberSegment? Segment
    {
        get => GetRefNullable<GeometricEntities.MemberSegment>();
        init => SetRef(value);
    }

    [Aggregate]
    public EntityList<AnalyticalElementReference> Elements
    {
        get => GetRefList<AnalyticalElementReference>();
        init => SetRefList(value);
    }
}

/// <summary>
/// An analytical element with the member that owns it, and the portion of it a segment covers.
/// </summary>
public record AnalyticalElementReference : Entity
{
    [Loose]
    public Element1D? Element
    {
        get => GetRefNullable<Element1D>();
        init => SetRef(value);
    }

    [Loose]
    public Member1D? Member
    {
        get => GetRefNullable<Member1D>();
        init => SetRef(value);
    }

    /// <summary>Start of the covered portion along the element, relative; null for the whole element.</summary>
    public double? PortionStart { get; init; }

    /// <summary>End of the covered portion along the element, relative; null for the whole element.</summary>
    public double? PortionEnd { get; init; }

    /// <summary>Start of the portion along the geometric member.</summary>
    public double? CadStart { get; init; }

    /// <summary>End of the portion along the geometric member.</summary>
    public double? CadEnd { get; init; }

    /// <summary>Start of the portion along the geometric member before its ends were normalized.</summary>
    public double? RealCadStart { get; init; }

    /// <summary>End of the portion along the geometric member before its ends were normalized.</summary>
    public double? RealCadEnd { get; init; }
}

/// <summary>
/// How a mapping was arrived at.
/// </summary>
public enum MappingCategory
{
    None,
    Element,
    Explicit,
    Inferred,
}

/// <summary>
/// The shape of a member mapping.
/// </summary>
public enum MemberMappingType
{
    OneToOne,
    OneToMany,
    ManyToOne,
    Unmapped,
}

/// <summary>
/// How the geometric member was split to follow the analytical elements.
/// </summary>
public enum MemberSplitMode
{
    None,
    AtNodes,
    AtElementEnds,
}

/// <summary>
/// How a member end was placed against the analytical model.
/// </summary>
public enum MemberEndMode
{
    None,
    AtNode,
    Extended,
    Trimmed,
}

/// <summary>
/// Why a mapping, or one of its ends, was given the category it has.
/// </summary>
[Flags]
public enum MappingReasonCodes
{
    None = 0,
    NodeNotFound = 1,
    SignatureMismatch = 2,
    Gap = 4,
    Ambiguous = 8,
    Overhang = 16,
    Eccentric = 32,
}
