// The DTOs of the domain types below, one per entity and value type, with a member for each settable public
// member of the type; MemberwiseEntityMapper and MemberwiseValueMapper map them member by member.
namespace PrideZa.DataModel.Serialization.Dto.Source.Materials.Steel.MaterialStrength;

internal sealed class MaterialStrengthOnThicknessDto_v1 : EntityDto
{
    public override string TypeId => "source-materials-material-strength-on-thickness";

    public override int Version => 1;

    public List<ValueDto> StrengthLevels { get; set; }
}

internal sealed class MaterialStrengthOnThicknessLevelDto_v1 : ValueDto
{
    public override string TypeId => "source-materials-material-strength-on-thickness-level";

    public override int Version => 1;

    public double MaxThickness { get; set; }
    public double Fy { get; set; }
    public double Fu { get; set; }
    public double F { get; set; }
}
