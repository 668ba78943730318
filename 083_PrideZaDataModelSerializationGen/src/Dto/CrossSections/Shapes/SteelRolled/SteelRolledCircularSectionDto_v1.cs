/*
 * Version 1 DTO tagged "steel-rolled-circular-section" that stores only a diameter.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

internal sealed class SteelRolledCircularSectionDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-circular-section";

    public override int Version => 1;

    public double Diameter { get; set; }
}
