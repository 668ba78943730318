/*
 * Version-1 record of a cross-section characteristics entity. CrossSectionCharacteristicsMapper
 * copies each numeric member one-to-one to and from the domain object, and the Id comes from the
 * EntityDto base.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto;

namespace PrideZa.DataModel.Serialization.Dto.CrossSections;

internal sealed class CrossSectionCharacteristicsDto_v1 : EntityDto
{
    /// <summary>
    /// This type key and version pair must match the mapper and the entry in GeneratedDtos.
    /// </summary>
    public override string TypeId => "cross-section-characteristics";

    public override int Version => 1;

    public double A { get; set; }
    public double Av1 { get; set; }
    public double Av2 { get; set; }
    public double Sx { get; set; }
    public double Sy { get; set; }
    public double Ix { get; set; }
    public double Iy { get; set; }
    public double Ixy { get; set; }
    public double It { get; set; }
    public double C { get; set; }
    public double Iw { get; set; }
    public double Wpl1 { get; set; }
    public double Wpl2 { get; set; }
    public double Wel1 { get; set; }
    public double Wel2 { get; set; }
    public double X0 { get; set; }
    public double Y0 { get; set; }
}
