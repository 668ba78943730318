using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.CrossSections;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// TypeId, Version and DtoType must agree with CrossSectionCharacteristicsDto_v1 and its row in
/// GeneratedDtos.
/// </summary>
internal sealed class CrossSectionCharacteristicsMapper : IEntityDtoMapper<CrossSectionCharacteristics, CrossSectionCharacteristicsDto_v1>
{
    public string TypeId => "cross-section-characteristics";

    public int Version => 1;

    public Type DomainType => typeof(CrossSectionCharacteristics);

    public Type DtoType => typeof(CrossSectionCharacteristicsDto_v1);

    public CrossSectionCharacteristicsDto_v1 ToDto(CrossSectionCharacteristics source, IDtoCaptureContext context) => new CrossSectionCharacteristicsDto_v1
    {
        Id = source.Id,
        A = source.A,
        Av1 = source.Av1,
        Av2 = source.Av2,
        Sx = source.Sx,
        Sy = source.Sy,
        Ix = source.Ix,
        Iy = source.Iy,
        Ixy = source.Ixy,
        It = source.It,
        C = source.C,
        Iw = source.Iw,
        Wpl1 = source.Wpl1,
        Wpl2 = source.Wpl2,
        Wel1 = source.Wel1,
        Wel2 = source.Wel2,
        X0 = source.X0,
        Y0 = source.Y0,
    };

    /// <summary>
    /// No member is checked on restore, so a member left unset in the record comes back as 0.
    /// </summary>
    public CrossSectionCharacteristics ToDomain(CrossSectionCharacteristicsDto_v1 source, IDtoRestoreContext context) => new CrossSectionCharacteristics
    {
        Id = source.Id,
        A = source.A,
        Av1 = source.Av1,
        Av2 = source.Av2,
        Sx = source.Sx,
        Sy = source.Sy,
        Ix = source.Ix,
        Iy = source.Iy,
        Ixy = source.Ixy,
        It = source.It,
        C = source.C,
        Iw = source.Iw,
        Wpl1 = source.Wpl1,
        Wpl2 = source.Wpl2,
        Wel1 = source.Wel1,
        Wel2 = source.Wel2,
        X0 = source.X0,
        Y0 = source.Y0,
    };

    /// <summary>
    /// Required by IEntityDtoMapper. It is empty because no member here refers to another entity by
    /// Id.
    /// </summary>
    public void WireReferences(CrossSectionCharacteristics entity, CrossSectionCharacteristicsDto_v1 source)
    {
        // No reference members — nothing to wire.
    }
}
