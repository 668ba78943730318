/*
 * Version 1 DTO tagged "steel-cold-formed-circular-hollow" that stores a diameter and a wall
 * thickness.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelColdFormedCircularHollowDto_v1 : EntityDto
{
    public override string TypeId => "steel-cold-formed-circular-hollow";

    public override int Version => 1;

    public double Diameter { get; set; }
    public double Thickness { get; set; }
}
