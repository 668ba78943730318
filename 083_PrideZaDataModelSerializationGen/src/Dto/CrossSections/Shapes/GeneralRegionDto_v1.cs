/*
 * Version 1 DTO tagged "general-region" whose only payload is a nested ValueDto region.
 */
namespace PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;

internal sealed class GeneralRegionDto_v1 : EntityDto
{
    public override string TypeId => "general-region";

    public override int Version => 1;

    /// <summary>Recorded <c>Region</c> nested value.</summary>
    public ValueDto Region { get; set; }
}
