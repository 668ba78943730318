#nullable enable
using PrideZa.DataModel;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
using DtoFormatException = PrideZa.DataModel.Serialization.DtoFormatException;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>
/// Generator-emitted entity mapper;
/// do not edit.
/// </summary>
internal sealed class HeadedStudMapper : IEntityDtoMapper<HeadedStud, HeadedStudDto_v1>
{
    public string TypeId => "source-headed-stud";

    public int Version => 1;

    public Type DomainType => typeof(HeadedStud);

    public Type DtoType => typeof(HeadedStudDto_v1);

    public HeadedStudDto_v1 ToDto(HeadedStud source, IDtoCaptureContext context)
    {
        return new HeadedStudDto_v1
        {
            Id = source.Id,
            // in AnchorAssemblyBase:
            ProjectedDepth = source.ProjectedDepth,
            EmbedmentDepth = source.EmbedmentDepth,
            // in BoltAssemblyBase:
            SourceIdToken = source.SourceIdToken,
            Name = source.Name,
            // in BoltAssembly:
            BoltGrade = (source.BoltGrade?.Id),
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
    }

    public HeadedStud ToDomain(HeadedStudDto_v1 source, IDtoRestoreContext context)
    {
        var entity = new HeadedStud
        {
            Id = source.Id,
            // in AnchorAssemblyBase:
            ProjectedDepth = source.ProjectedDepth,
            EmbedmentDepth = source.EmbedmentDepth,
            // in BoltAssemblyBase:
            SourceIdToken = source.SourceIdToken,
            Name = source.Name ?? throw new DtoFormatException("'source-headed-stud' is missing the required member 'Name'."),
            // in BoltAssembly:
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
        return entity;
    }

    public void WireReferences(HeadedStud entity, HeadedStudDto_v1 source)
    {
        // in BoltAssembly:
        if (source.BoltGrade is { } tgtBoltGrade)
        {
            entity.SetReferenceById("BoltGrade", tgtBoltGrade, typeof(MaterialBase));
        }
    }
}
