/*
 * Version 1 DTO tagged "steel-rolled-circular-hollow-section". It stores a radius rather than a
 * diameter, unlike the rolled circular section DTO, plus a thickness.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

internal sealed class SteelRolledCircularHollowSectionDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-circular-hollow-section";

    public override int Version => 1;

    public double Radius { get; set; }
    public double Thickness { get; set; }
}
