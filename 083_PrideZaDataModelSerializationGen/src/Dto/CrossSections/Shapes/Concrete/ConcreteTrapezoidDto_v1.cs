/*
 * Version 1 DTO tagged "concrete-trapezoid" that stores the top width, bottom width and height.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteTrapezoidDto_v1 : EntityDto
{
    public override string TypeId => "concrete-trapezoid";

    public override int Version => 1;

    public double TopWidth { get; set; }
    public double BottomWidth { get; set; }
    public double Height { get; set; }
}
