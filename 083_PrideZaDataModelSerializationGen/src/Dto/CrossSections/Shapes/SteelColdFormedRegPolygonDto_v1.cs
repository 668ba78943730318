/*
 * Version 1 DTO tagged "steel-cold-formed-reg-polygon". It stores the vertex count as an int, and
 * the radius, thickness and fold radius as doubles.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class SteelColdFormedRegPolygonDto_v1 : EntityDto
{
    public override string TypeId => "steel-cold-formed-reg-polygon";

    public override int Version => 1;

    public double Radius { get; set; }
    public int Vertices { get; set; }
    public double Thickness { get; set; }
    public double FoldRadius { get; set; }
}
