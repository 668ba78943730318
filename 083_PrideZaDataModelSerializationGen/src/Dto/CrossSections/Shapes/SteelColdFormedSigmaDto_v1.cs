/*
 * Version 1 DTO tagged "steel-cold-formed-sigma". It stores width, height, thickness, radius and
 * lip, plus three further values (H1, H2 and B1) and a MirrorZ flag.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelColdFormedSigmaDto_v1 : EntityDto
{
    public override string TypeId => "steel-cold-formed-sigma";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double Thickness { get; set; }
    public double Radius { get; set; }
    public double H1 { get; set; }
    public double H2 { get; set; }
    public double B1 { get; set; }
    public double Lip { get; set; }
    public bool MirrorZ { get; set; }
}
