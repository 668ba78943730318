/*
 * Version 1 DTO tagged "concrete-i-haunched". It has the same six dimensions as the "concrete-i"
 * DTO, plus separate top and bottom flange haunches.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteIHaunchedDto_v1 : EntityDto
{
    public override string TypeId => "concrete-i-haunched";

    public override int Version => 1;

    public double Height { get; set; }
    public double TopFlangeWidth { get; set; }
    public double BottomFlangeWidth { get; set; }
    public double TopFlangeThickness { get; set; }
    public double BottomFlangeThickness { get; set; }
    public double WebThickness { get; set; }
    public double TopFlangeHaunch { get; set; }
    public double BottomFlangeHaunch { get; set; }
}
