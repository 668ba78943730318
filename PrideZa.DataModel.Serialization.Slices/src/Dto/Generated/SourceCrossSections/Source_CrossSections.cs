// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
namespace PrideZa.DataModel.Serialization.Dto.Source.CrossSections;

internal sealed class CrossSectionComponentDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-cross-section-component";

    public override int Version => 1;

    public string Name { get; set; }
    public double CrossSectionRotation { get; set; }
    public List<Guid> Components { get; set; }
}

internal sealed class CssComponentDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-css-component";

    public override int Version => 1;

    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
    public ValueDto Geometry { get; set; }
}

internal sealed class GcssComponentDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-gcss-component";

    public override int Version => 1;

    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
}

internal sealed class SingleMaterialCrossSectionDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-single-material-cross-section";

    public override int Version => 1;

    public string Name { get; set; }
    public double CrossSectionRotation { get; set; }
    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
    /// <summary>Recorded <c>Shape</c> reference.</summary>
    public Guid? Shape { get; set; }
}
