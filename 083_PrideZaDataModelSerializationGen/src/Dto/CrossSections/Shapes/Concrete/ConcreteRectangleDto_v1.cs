/*
 * Version 1 DTO tagged "concrete-rectangle" that holds just a width and a height.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteRectangleDto_v1 : EntityDto
{
    public override string TypeId => "concrete-rectangle";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
}
