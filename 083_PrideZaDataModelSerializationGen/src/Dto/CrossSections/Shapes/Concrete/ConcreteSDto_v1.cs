/*
 * Version 1 DTO tagged "concrete-s". It stores height, web width, and separate top and bottom
 * widths and thicknesses; the "concrete-z" DTO has the same fields.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteSDto_v1 : EntityDto
{
    public override string TypeId => "concrete-s";

    public override int Version => 1;

    public double Height { get; set; }
    public double TopWidth { get; set; }
    public double BottomWidth { get; set; }
    public double WebWidth { get; set; }
    public double ThicknessTop { get; set; }
    public double ThicknessBottom { get; set; }
}
