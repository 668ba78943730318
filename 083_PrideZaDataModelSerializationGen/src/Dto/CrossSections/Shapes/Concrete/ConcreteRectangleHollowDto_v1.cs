/*
 * Version 1 DTO tagged "concrete-rectangle-hollow". It stores a width and a height, and a separate
 * thickness for the left, right, top and bottom sides, so each can differ.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteRectangleHollowDto_v1 : EntityDto
{
    public override string TypeId => "concrete-rectangle-hollow";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double ThicknessLeft { get; set; }
    public double ThicknessRight { get; set; }
    public double ThicknessTop { get; set; }
    public double ThicknessBottom { get; set; }
}
