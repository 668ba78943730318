/*
 * Version 1 serialization DTO tagged "concrete-circular" that carries only a diameter.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteCircularDto_v1 : EntityDto
{
    public override string TypeId => "concrete-circular";

    public override int Version => 1;

    public double Diameter { get; set; }
}
