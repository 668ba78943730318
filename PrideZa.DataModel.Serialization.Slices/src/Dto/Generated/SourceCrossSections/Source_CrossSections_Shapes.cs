// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
namespace PrideZa.DataModel.Serialization.Dto.Source.CrossSections.Shapes;

internal sealed class PreferredByNameShapeDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-preferred-by-name-shape";

    public override int Version => 1;

    public string PreferredByName { get; set; }
    public bool MirrorY { get; set; }
    public bool MirrorZ { get; set; }
    /// <summary>Recorded <c>FallbackCrossSection</c> reference.</summary>
    public Guid? FallbackCrossSection { get; set; }
}

internal sealed class UniqueNameShapeDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-unique-name-shape";

    public override int Version => 1;

    public string UniqueName { get; set; }
    public string CrossSectionType { get; set; }
    public bool MirrorY { get; set; }
    public bool MirrorZ { get; set; }
}

internal sealed class UniqueNameSteelRolledDoubleIDto_v1 : EntityDto
{
    public override string TypeId => "source-cross-sections-unique-name-steel-rolled-double-i";

    public override int Version => 1;

    public string SubshapeUniqueName { get; set; }
    public double Distance { get; set; }
}
