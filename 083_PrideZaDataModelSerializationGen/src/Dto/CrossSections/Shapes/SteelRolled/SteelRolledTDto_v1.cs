/*
 * Version 1 DTO tagged "steel-rolled-t". It stores width, height, flange and web thicknesses, a
 * flange taper and a web taper, three separate radii (web-flange, flange edge and web edge), and a
 * MirrorY flag.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

internal sealed class SteelRolledTDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-t";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double FlangeThickness { get; set; }
    public double WebThickness { get; set; }
    public double FlangeTaper { get; set; }
    public double WebFlangeRadius { get; set; }
    public double FlangeEdgeRadius { get; set; }
    public double WebEdgeRadius { get; set; }
    public double WebTaper { get; set; }
    public bool MirrorY { get; set; }
}
