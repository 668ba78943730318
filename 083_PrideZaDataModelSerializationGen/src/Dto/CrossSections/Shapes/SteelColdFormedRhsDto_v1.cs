/*
 * Version 1 DTO tagged "steel-cold-formed-rhs" that stores height, width, thickness and inner
 * radius, with no mirror flags.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelColdFormedRhsDto_v1 : EntityDto
{
    public override string TypeId => "steel-cold-formed-rhs";

    public override int Version => 1;

    public double Height { get; set; }
    public double Width { get; set; }
    public double Thickness { get; set; }
    public double InnerRadius { get; set; }
}
