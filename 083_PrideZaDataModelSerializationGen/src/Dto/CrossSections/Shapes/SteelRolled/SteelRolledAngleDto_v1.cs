/*
 * Version 1 DTO tagged "steel-rolled-angle". It stores height, width and thickness, an edge radius
 * and a web-flange radius, a centroid position, and independent MirrorY and MirrorZ flags.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelRolled;

internal sealed class SteelRolledAngleDto_v1 : EntityDto
{
    public override string TypeId => "steel-rolled-angle";

    public override int Version => 1;

    public double Height { get; set; }
    public double Width { get; set; }
    public double Thickness { get; set; }
    public double EdgeRadius { get; set; }
    public double WebFlangeRadius { get; set; }
    public double CentroidPosition { get; set; }
    public bool MirrorY { get; set; }
    public bool MirrorZ { get; set; }
}
