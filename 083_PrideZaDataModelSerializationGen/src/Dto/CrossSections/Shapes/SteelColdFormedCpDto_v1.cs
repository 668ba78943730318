/*
 * Version 1 DTO tagged "steel-cold-formed-cp". It has the same fields as the cold-formed C DTO,
 * plus a second lip (Lip2) and an angle for it (Lip2Angle).
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelColdFormedCpDto_v1 : EntityDto
{
    public override string TypeId => "steel-cold-formed-cp";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double Thickness { get; set; }
    public double Radius { get; set; }
    public double Lip { get; set; }
    public double Lip2 { get; set; }
    public double Lip2Angle { get; set; }
    public bool MirrorZ { get; set; }
}
