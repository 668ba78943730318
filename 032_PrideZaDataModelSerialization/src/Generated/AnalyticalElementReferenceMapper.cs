using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Source.Analytical.Entities;
using System;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class AnalyticalElementReferenceMapper
    : IEntityDtoMapper<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReference, PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReferenceDto_v1>
{
    /// <summary>
    /// Must match the type id and version of AnalyticalElementReferenceDto_v1 in the registration
    /// table, where version 1 is the only one registered for this id.
    /// </summary>
    public string TypeId => "analytical-element-reference";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReference);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReferenceDto_v1);

    public PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReferenceDto_v1 ToDto(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReference source, IDtoCaptureContext context)
    {
        // Element and Member are read through the Entity base with a null-conditional, so a
        // missing reference becomes a null id in the DTO rather than an exception.
        return new PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReferenceDto_v1
        {
            Id = ((PrideZa.DataModel.Entity)source).Id
            , Element = ((PrideZa.DataModel.Entity)source.Element)?.Id
            , Member = ((PrideZa.DataModel.Entity)source.Member)?.Id
            , PortionStart = source.PortionStart
            , PortionEnd = source.PortionEnd
            , CadStart = source.CadStart
            , CadEnd = source.CadEnd
            , RealCadStart = source.RealCadStart
            , RealCadEnd = source.RealCadEnd
        };
    }

    public PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReference ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReferenceDto_v1 source, IDtoRestoreContext context)
    {
        // Element and Member are left unset here; their ids stay on the DTO until WireReferences
        // is called with the same DTO.
        return new PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReference
        {
            Id = source.Id
            , PortionStart = source.PortionStart
            , PortionEnd = source.PortionEnd
            , CadStart = source.CadStart
            , CadEnd = source.CadEnd
            , RealCadStart = source.RealCadStart
            , RealCadEnd = source.RealCadEnd
        };
    }

    public void WireReferences(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReference entity, PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.AnalyticalElementReferenceDto_v1 source)
    {
        if (source.Element is { } elementId)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, nameof(entity.Element), elementId, typeof(PrideZa.DataModel.Source.Analytical.Entities.Element1D));
        }

        if (source.Member is { } memberId)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, nameof(entity.Member), memberId, typeof(PrideZa.DataModel.Source.Analytical.Entities.Member1D));
        }
    }
}
