using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Source.CrossSections;

namespace PrideZa.DataModel.Source.Analytical.Entities;

/// <summary>
/// The variation of a member's cross-section along its length, span by span.
/// </summary>
public record Taper : Entity
{
    [Aggregate]
    public EntityList<Span> Spans
    {
        get => GetRefList<Span>();
        init => SetRefList(value);
    }
}

/// <summary>
/// A part of a taper from <see cref="StartPosition"/> to <see cref="EndPosition"/> (relative
/// positions on the member, 0 to 1) over which the cross-section changes from
/// <see cref="StartCrossSection"/> to <see cref="EndCrossSection"/>.
/// </summary>
public record Span : Entity
{
    public double StartPosition { get; init; }

    public double EndPosition { get; init; }

    [Reference]
    public CrossSection StartCrossSection
    {
        get => GetRef<CrossSection>();
        init => SetRef(value);
    }

    [Reference]
    public CrossSection EndCrossSection
    {
        get => GetRef<CrossSection>();
        init => SetRef(value);
    }

    /// <summary>
    /// Gets where the cross-sections lie relative to the member's axis.
    /// </summary>
    public Alignment Alignment { get; init; }
}
