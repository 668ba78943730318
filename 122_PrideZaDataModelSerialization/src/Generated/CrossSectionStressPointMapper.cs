/*
 * Maps a stress point value to and from its version-1 record by copying all nine members, Id
 * included, in both directions. As a value mapper it has no wiring step. PartId is carried only as
 * a plain number and is not resolved to a part.
 */
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto;
using PrideZa.DataModel.Serialization.Dto.CrossSections;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class CrossSectionStressPointMapper : IValueDtoMapper<CrossSectionStressPoint, CrossSectionStressPointDto_v1>
{
    public string TypeId => "cross-section-stress-point";

    public int Version => 1;

    /// <summary>
    /// Value mappers name their domain type through ValueType instead of DomainType.
    /// </summary>
    public Type ValueType => typeof(CrossSectionStressPoint);

    public Type DtoType => typeof(CrossSectionStressPointDto_v1);

    public CrossSectionStressPointDto_v1 ToDto(CrossSectionStressPoint source, IDtoCaptureContext context) => new CrossSectionStressPointDto_v1
    {
        Id = source.Id,
        PartId = source.PartId,
        PartInsertPoint = source.PartInsertPoint,
        OffsetY = source.OffsetY,
        OffsetZ = source.OffsetZ,
        PointType = source.PointType,
        SectionAngle = source.SectionAngle,
        UserDefined = source.UserDefined,
        Index = source.Index,
    };

    /// <summary>
    /// Rebuilds a new CrossSectionStressPoint for each record. No member is checked, so anything
    /// left unset in the record comes back as 0 or false, for example 0 for OffsetY.
    /// </summary>
    public CrossSectionStressPoint ToDomain(CrossSectionStressPointDto_v1 source, IDtoRestoreContext context) => new CrossSectionStressPoint
    {
        Id = source.Id,
        PartId = source.PartId,
        PartInsertPoint = source.PartInsertPoint,
        OffsetY = source.OffsetY,
        OffsetZ = source.OffsetZ,
        PointType = source.PointType,
        SectionAngle = source.SectionAngle,
        UserDefined = source.UserDefined,
        Index = source.Index,
    };
}
