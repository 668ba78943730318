/*
 * Version 1 DTO tagged "concrete-l-inverted". Its fields match the "concrete-l" DTO, so only the
 * type id tells the two apart.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteLInvertedDto_v1 : EntityDto
{
    public override string TypeId => "concrete-l-inverted";

    public override int Version => 1;

    public double Height { get; set; }
    public double Width { get; set; }
    public double FlangeThickness { get; set; }
    public double WebThickness { get; set; }
}
