/*
 * Version 1 DTO tagged "concrete-circular-hollow" that stores a diameter and a thickness as plain
 * doubles.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteCircularHollowDto_v1 : EntityDto
{
    public override string TypeId => "concrete-circular-hollow";

    public override int Version => 1;

    public double Diameter { get; set; }
    public double Thickness { get; set; }
}
