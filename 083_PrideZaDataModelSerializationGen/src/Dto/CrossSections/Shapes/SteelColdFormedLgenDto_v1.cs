/*
 * Version 1 DTO tagged "steel-cold-formed-lgen". It matches the cold-formed L DTO but adds an
 * Angle value, stored between height and thickness.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelColdFormedLgenDto_v1 : EntityDto
{
    public override string TypeId => "steel-cold-formed-lgen";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double Angle { get; set; }
    public double Thickness { get; set; }
    public double Radius { get; set; }
    public bool MirrorY { get; set; }
    public bool MirrorZ { get; set; }
}
