/*
 * Version 1 DTO tagged "concrete-trev1" that holds the same five fields as "concrete-t1",
 * including the flange haunch.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteTrev1Dto_v1 : EntityDto
{
    public override string TypeId => "concrete-trev1";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double FlangeWidth { get; set; }
    public double WebWidth { get; set; }
    public double FlangeHaunch { get; set; }
}
