using System;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
namespace PrideZa.DataModel.Serialization.Generated;
internal sealed class WasherPlateMapper : IEntityDtoMapper<WasherPlate, WasherPlateDto_v1>
{
    /// <inheritdoc />
    public string TypeId => "washer-plate";
    /// <inheritdoc />
    public int Version => 1;
    /// <inheritdoc />
    public Type DomainType => typeof(WasherPlate);
    /// <inheritdoc />
    public Type DtoType => typeof(WasherPlateDto_v1);
    /// <inheritdoc />
    public WasherPlateDto_v1 ToDto(WasherPlate source, IDtoCaptureContext context) => new global::PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners.WasherPlateDto_v1
    {
        // BoltGrade is stored as the material's Id rather than the material itself, and it is null
        // when the plate has no grade. Every other member is copied value for value.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        PlateThickness = source.PlateThickness,
        ShearInThread = source.ShearInThread,
        ProjectedDepth = source.ProjectedDepth,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name,
        BoltGrade = source.BoltGrade?.Id,
        Diameter = source.Diameter,
        Borehole = source.Borehole,
        HeadDiameter = source.HeadDiameter,
        DiagonalHeadDiameter = source.DiagonalHeadDiameter,
        HeadHeight = source.HeadHeight,
        GrossArea = source.GrossArea,
        TensileStressArea = source.TensileStressArea,
        NutThickness = source.NutThickness,
        WasherThickness = source.WasherThickness,
        WasherAtHead = source.WasherAtHead,
        WasherAtNut = source.WasherAtNut,
    };
    /// <inheritdoc />
    public WasherPlate ToDomain(WasherPlateDto_v1 source, IDtoRestoreContext context) => new global::PrideZa.DataModel.Source.Physical.Entities.Fasteners.WasherPlate
    {
        // The record's BoltGrade id is not read here, so the new plate starts without a grade
        // until WireReferences runs on it. A null Name throws a DtoFormatException naming this
        // type id.
        Id = source.Id,
        WasherPlateShape = source.WasherPlateShape,
        WasherSize = source.WasherSize,
        PlateThickness = source.PlateThickness,
        ShearInThread = source.ShearInThread,
        ProjectedDepth = source.ProjectedDepth,
        EmbedmentDepth = source.EmbedmentDepth,
        SourceIdToken = source.SourceIdToken,
        Name = source.Name ?? throw new DtoFormatException("'washer-plate' is missing the required member 'Name'."),
        Diameter = source.Diameter,
        Borehole = source.Borehole,
        HeadDiameter = source.HeadDiameter,
        DiagonalHeadDiameter = source.DiagonalHeadDiameter,
        HeadHeight = source.HeadHeight,
        GrossArea = source.GrossArea,
        TensileStressArea = source.TensileStressArea,
        NutThickness = source.NutThickness,
        WasherThickness = source.WasherThickness,
        WasherAtHead = source.WasherAtHead,
        WasherAtNut = source.WasherAtNut,
    };
    /// <inheritdoc />
    public void WireReferences(WasherPlate entity, WasherPlateDto_v1 source)
    {
        if (source.BoltGrade is Guid r_boltGrade)
        {
            // The property is passed by nameof, so a rename of WasherPlate.BoltGrade carries
            // through here, and MaterialBase is given as the expected type of the entity behind
            // the id.
            EntityRestore.SetReferenceById(entity, nameof(WasherPlate.BoltGrade), r_boltGrade, typeof(MaterialBase));
        }
    }
}
