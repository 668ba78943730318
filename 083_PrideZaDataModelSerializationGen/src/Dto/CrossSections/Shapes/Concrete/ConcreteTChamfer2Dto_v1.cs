/*
 * Version 1 DTO tagged "concrete-t-chamfer2". It is like "concrete-t-chamfer1", but it splits the
 * web haunch into two separate values, WebHaunch1 and WebHaunch2.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.Concrete;

internal sealed class ConcreteTChamfer2Dto_v1 : EntityDto
{
    public override string TypeId => "concrete-t-chamfer2";

    public override int Version => 1;

    public double Width { get; set; }
    public double Height { get; set; }
    public double FlangeWidth { get; set; }
    public double WebWidth { get; set; }
    public double FlangeHaunch { get; set; }
    public double WebHaunch1 { get; set; }
    public double WebHaunch2 { get; set; }
}
