/*
 * Version 1 DTO tagged "general-cold-formed" that carries a nested ValueDto centerline, plus a
 * thickness and a radius as doubles.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class GeneralColdFormedDto_v1 : EntityDto
{
    public override string TypeId => "general-cold-formed";

    public override int Version => 1;

    /// <summary>Recorded <c>Centerline</c> nested value.</summary>
    public ValueDto Centerline { get; set; }
    public double Thickness { get; set; }
    public double Radius { get; set; }
}
