/*
 * Version 1 DTO tagged "concrete-rect-on-trapezoid-sheet-neg". Its six fields are identical to the
 * non-"neg" DTO, so only the type id separates them.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteRectOnTrapezoidSheetNegDto_v1 : EntityDto
{
    public override string TypeId => "concrete-rect-on-trapezoid-sheet-neg";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double SheetHeight { get; set; }
    public double SheetWidthA { get; set; }
    public double SheetWidthB { get; set; }
    public double SheetWidthBTotal { get; set; }
}
