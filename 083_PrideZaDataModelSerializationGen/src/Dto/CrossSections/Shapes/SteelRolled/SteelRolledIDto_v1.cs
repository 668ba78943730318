/*
 * Version 1 DTO tagged "steel-rolled-i". It stores width, height, flange and web thicknesses, a
 * flange taper, a web-flange radius and an edge radius, with no mirror flag.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

internal sealed class SteelRolledIDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-i";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double FlangeThickness { get; set; }
    public double WebThickness { get; set; }
    public double FlangeTaper { get; set; }
    public double WebFlangeRadius { get; set; }
    public double EdgeRadius { get; set; }
}
