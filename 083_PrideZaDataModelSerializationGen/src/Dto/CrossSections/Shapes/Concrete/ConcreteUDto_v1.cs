/*
 * Version 1 DTO tagged "concrete-u". It stores width, height and a bottom thickness, with separate
 * left and right thicknesses.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteUDto_v1 : EntityDto
{
    public override string TypeId => "concrete-u";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double BottomThickness { get; set; }
    public double LeftThickness { get; set; }
    public double RightThickness { get; set; }
}
