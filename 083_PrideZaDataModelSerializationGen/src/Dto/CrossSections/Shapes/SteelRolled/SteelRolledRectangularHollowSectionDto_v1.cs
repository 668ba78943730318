/*
 * Version 1 DTO tagged "steel-rolled-rectangular-hollow-section". It stores height, width,
 * thickness, separate inner and outer radii, and a web buckling depth.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

internal sealed class SteelRolledRectangularHollowSectionDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-rectangular-hollow-section";

    public override int Version => 1;

    public double Height { get; set; }
    public double Width { get; set; }
    public double Thickness { get; set; }
    public double InnerRadius { get; set; }
    public double OuterRadius { get; set; }
    public double WebBucklingDepth { get; set; }
}
