// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Source.Analytical.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Source.Analytical.Entities;

/// <summary>
/// Holds the same members as LineElementDto_v1 plus one more nullable reference, NodeOnArc. All
/// four references are Guid?, so any of them may be null.
/// </summary>
internal sealed class ArcElementDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-arc-element";

    public override int Version => 1;

    public string Name { get; set; }
    public ValueDto LocalCoordinateSystem { get; set; }
    /// <summary>Recorded <c>StartNode</c> reference.</summary>
    public Guid? StartNode { get; set; }
    /// <summary>Recorded <c>EndNode</c> reference.</summary>
    public Guid? EndNode { get; set; }
    /// <summary>Recorded <c>ResultsOnElement</c> reference.</summary>
    public Guid? ResultsOnElement { get; set; }
    /// <summary>Recorded <c>NodeOnArc</c> reference.</summary>
    public Guid? NodeOnArc { get; set; }
}

internal sealed class Element2DDto_v1 : EntityDto
{
    /// <summary>
    /// TypeId splits each digit and capital into its own kebab-case word: Element2D gives
    /// "source-analytical-element-2-d", and Member1D gives "source-analytical-member-1-d".
    /// </summary>
    public override string TypeId => "source-analytical-element-2-d";

    public override int Version => 1;

    public string Name { get; set; }
    public double EccentricityZ { get; set; }
    public Element2DType ElementType { get; set; }
    public ValueDto GeometricRegion { get; set; }
    public double Thickness { get; set; }
    /// <summary>
    /// InnerLines and InnerPoints are lists of the ValueDto base type, so each item can be any
    /// ValueDto subclass with its own TypeId. Both lists are null until set.
    /// </summary>
    public List<ValueDto> InnerLines { get; set; }
    public List<ValueDto> InnerPoints { get; set; }
    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
}

internal sealed class LineElementDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-line-element";

    public override int Version => 1;

    public string Name { get; set; }
    public ValueDto LocalCoordinateSystem { get; set; }
    /// <summary>Recorded <c>StartNode</c> reference.</summary>
    public Guid? StartNode { get; set; }
    /// <summary>Recorded <c>EndNode</c> reference.</summary>
    public Guid? EndNode { get; set; }
    /// <summary>Recorded <c>ResultsOnElement</c> reference.</summary>
    public Guid? ResultsOnElement { get; set; }
}

internal sealed class Member1DDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-member-1-d";

    public override int Version => 1;

    public string SourceIdToken { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Elements holds Guids in list order, while CrossSection and Taper are single nullable
    /// references.
    /// </summary>
    public List<Guid> Elements { get; set; }
    /// <summary>Recorded <c>CrossSection</c> reference.</summary>
    public Guid? CrossSection { get; set; }
    public double RotationLcsX { get; set; }
    public bool MirrorY { get; set; }
    public bool MirrorZ { get; set; }
    /// <summary>
    /// EccentricityBegin and EccentricityEnd are two separate nested ValueDto values, each null
    /// until set.
    /// </summary>
    public ValueDto EccentricityBegin { get; set; }
    public ValueDto EccentricityEnd { get; set; }
    public EccentricityReference EccentricityReference { get; set; }
    public InsertionPoints InsertionPoint { get; set; }
    /// <summary>Recorded <c>Taper</c> reference.</summary>
    public Guid? Taper { get; set; }
}

internal sealed class Member2DDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-member-2-d";

    public override int Version => 1;

    public string SourceIdToken { get; set; }
    public string Name { get; set; }
    public List<Guid> Elements2D { get; set; }
    public List<Guid> Members1D { get; set; }
}

internal sealed class ResultsOnElementDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-results-on-element";

    public override int Version => 1;

    /// <summary>
    /// Loadings holds Guids, PositionsOnElement holds doubles and Values holds nested ValueDto
    /// items. SectionCount is a separate int, and the DTO itself does not tie it to any list
    /// length.
    /// </summary>
    public List<Guid> Loadings { get; set; }
    public int SectionCount { get; set; }
    public List<double> PositionsOnElement { get; set; }
    public List<ValueDto> Values { get; set; }
}

internal sealed class SpanDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-span";

    public override int Version => 1;

    /// <summary>
    /// The positions are plain doubles, and the two cross sections are nullable Guid references, so
    /// a span may record either cross section, both or none.
    /// </summary>
    public double StartPosition { get; set; }
    public double EndPosition { get; set; }
    /// <summary>Recorded <c>StartCrossSection</c> reference.</summary>
    public Guid? StartCrossSection { get; set; }
    /// <summary>Recorded <c>EndCrossSection</c> reference.</summary>
    public Guid? EndCrossSection { get; set; }
    public Alignment Alignment { get; set; }
}

internal sealed class TaperDto_v1 : EntityDto
{
    public override string TypeId => "source-analytical-taper";

    public override int Version => 1;

    /// <summary>
    /// Spans is the only member: Guids in list order, null until set.
    /// </summary>
    public List<Guid> Spans { get; set; }
}

/// <summary>
/// Is the only value DTO in this file, and is mapped through MemberwiseValueMapper in
/// SourceAnalyticalDtos.
/// </summary>
internal sealed class InternalForcesDto_v1 : ValueDto
{
    public override string TypeId => "source-analytical-internal-forces";

    public override int Version => 1;

    /// <summary>
    /// Unlike the double members of the other DTOs, these six are float, so values are kept in
    /// single precision, about seven significant digits.
    /// </summary>
    public float N { get; set; }
    public float Vy { get; set; }
    public float Vz { get; set; }
    public float Mx { get; set; }
    public float My { get; set; }
    public float Mz { get; set; }
}
