using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical;
using PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization.Dto.Checkbot;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Physical;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class CheckModelMapper
    : IEntityDtoMapper<PrideZa.DataModel.Checkbot.CheckModel, PrideZa.DataModel.Serialization.Dto.Checkbot.CheckModelDto_v1>
{
    /// <summary>
    /// Must match the "check-model" entry in the registration table, where version 1 is the only
    /// one registered.
    /// </summary>
    public string TypeId => "check-model";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.Checkbot.CheckModel);
    public Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.CheckModelDto_v1);

    public PrideZa.DataModel.Serialization.Dto.Checkbot.CheckModelDto_v1 ToDto(PrideZa.DataModel.Checkbot.CheckModel source, IDtoCaptureContext context)
    {
        PrideZa.DataModel.Serialization.Dto.Checkbot.CheckModelDto_v1 dto = new PrideZa.DataModel.Serialization.Dto.Checkbot.CheckModelDto_v1();
        dto.Id = ((PrideZa.DataModel.Entity)source).Id;
        // The six single references use a null-conditional, so an absent map or source model is
        // stored as a null id.
        dto.AnalyticalSource = ((PrideZa.DataModel.Entity)source.AnalyticalSource)?.Id;
        dto.PhysicalSource = ((PrideZa.DataModel.Entity)source.PhysicalSource)?.Id;
        dto.CheckGeometry = ((PrideZa.DataModel.Entity)source.CheckGeometry)?.Id;
        dto.GeometricToPhysicalMap = ((PrideZa.DataModel.Entity)source.GeometricToPhysicalMap)?.Id;
        dto.GeometricToAnalyticalMap = ((PrideZa.DataModel.Entity)source.GeometricToAnalyticalMap)?.Id;
        dto.PhysicalToAnalyticalMap = ((PrideZa.DataModel.Entity)source.PhysicalToAnalyticalMap)?.Id;
        // Dictionary assignment by indexer means that if two keys share one id, the later pair
        // wins. An empty ConnectionChecks gives an empty map, not null.
        Dictionary<Guid, Guid> connectionChecksDict = new Dictionary<Guid, Guid>();
        foreach (var connectionChecksKvp in source.ConnectionChecks)
        {
            connectionChecksDict[((PrideZa.DataModel.Entity)connectionChecksKvp.Key).Id] = ((PrideZa.DataModel.Entity)connectionChecksKvp.Value).Id;
        }

        dto.ConnectionChecks = connectionChecksDict;
        // Ids are collected in enumeration order, so the restored list keeps the same order.
        List<Guid> resultClassesList = new List<Guid>();
        foreach (var resultClassesItem in source.ResultClasses)
        {
            resultClassesList.Add(((PrideZa.DataModel.Entity)resultClassesItem).Id);
        }

        dto.ResultClasses = resultClassesList;
        List<Guid> customConversionApplicationsList = new List<Guid>();
        foreach (var customConversionApplicationsItem in source.CustomConversionApplications)
        {
            customConversionApplicationsList.Add(((PrideZa.DataModel.Entity)customConversionApplicationsItem).Id);
        }

        dto.CustomConversionApplications = customConversionApplicationsList;
        // Alignment is a value object rather than an entity, so it is converted through the
        // context and stored inline instead of as an id.
        dto.Alignment = context.ToValueDto(source.Alignment);
        return dto;
    }

    public PrideZa.DataModel.Checkbot.CheckModel ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.CheckModelDto_v1 source, IDtoRestoreContext context)
    {
        // Each AddReference result is assigned back, so the code relies on it returning the
        // extended list. A null id list in the DTO leaves the collection as Empty; for example,
        // two stored ids produce a two-entry list tagged with ResultClass.
        var resultClassesCol = PrideZa.DataModel.Collections.EntityList<PrideZa.DataModel.Checkbot.ResultClass>.Empty;
        if (source.ResultClasses is not null)
        {
            foreach (var resultClassesItem in source.ResultClasses)
            {
                resultClassesCol = resultClassesCol.AddReference(resultClassesItem, typeof(PrideZa.DataModel.Checkbot.ResultClass));
            }
        }

        var customConversionApplicationsCol = PrideZa.DataModel.Collections.EntityList<PrideZa.DataModel.Checkbot.CustomConversionApplication>.Empty;
        if (source.CustomConversionApplications is not null)
        {
            foreach (var customConversionApplicationsItem in source.CustomConversionApplications)
            {
                customConversionApplicationsCol = customConversionApplicationsCol.AddReference(customConversionApplicationsItem, typeof(PrideZa.DataModel.Checkbot.CustomConversionApplication));
            }
        }

        // ConnectionChecks is set to Empty here and filled only in WireReferences. Alignment is
        // read through DtoRead.Value together with the "check-model" type id and the property
        // name.
        return new PrideZa.DataModel.Checkbot.CheckModel
        {
            Id = source.Id
            , ConnectionChecks = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Geometric.Entities.Connection, PrideZa.DataModel.Checkbot.ConnectionCheck>.Empty
            , ResultClasses = resultClassesCol
            , CustomConversionApplications = customConversionApplicationsCol
            , Alignment = DtoRead.Value<PrideZa.DataModel.Checkbot.ModelAlignmentSettings>(context, source.Alignment, "check-model", nameof(source.Alignment))
        };
    }

    public void WireReferences(PrideZa.DataModel.Checkbot.CheckModel entity, PrideZa.DataModel.Serialization.Dto.Checkbot.CheckModelDto_v1 source)
    {
        // The six references are resolved one after another, each with the type its id must refer
        // to. The three entity mappings come from different namespaces, so the full type name
        // decides which kind of mapping is expected.
        if (source.AnalyticalSource is { } analyticalSourceId)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, nameof(entity.AnalyticalSource), analyticalSourceId, typeof(PrideZa.DataModel.Source.Analytical.SourceModelAnalytical));
        }

        if (source.PhysicalSource is { } physicalSourceId)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, nameof(entity.PhysicalSource), physicalSourceId, typeof(PrideZa.DataModel.Source.Physical.SourceModelPhysical));
        }

        if (source.CheckGeometry is { } checkGeometryId)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, nameof(entity.CheckGeometry), checkGeometryId, typeof(PrideZa.DataModel.Geometric.GeometricModel));
        }

        if (source.GeometricToPhysicalMap is { } geometricToPhysicalMapId)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, nameof(entity.GeometricToPhysicalMap), geometricToPhysicalMapId, typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.EntitiesMapping));
        }

        if (source.GeometricToAnalyticalMap is { } geometricToAnalyticalMapId)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, nameof(entity.GeometricToAnalyticalMap), geometricToAnalyticalMapId, typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.EntitiesMapping));
        }

        if (source.PhysicalToAnalyticalMap is { } physicalToAnalyticalMapId)
        {
            PrideZa.DataModel.EntityRestore.SetReferenceById(entity, nameof(entity.PhysicalToAnalyticalMap), physicalToAnalyticalMapId, typeof(PrideZa.DataModel.Checkbot.Mapping.PhysicalToAnalytical.EntitiesMapping));
        }

        // The DTO map is rebuilt key by key as connection-id to check-id pairs and set as a whole
        // collection. When the DTO holds no map, ConnectionChecks stays empty.
        if (source.ConnectionChecks is { } connectionChecksDtoDict)
        {
            var connectionChecksCol = PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Geometric.Entities.Connection, PrideZa.DataModel.Checkbot.ConnectionCheck>.Empty;
            foreach (var kvp in connectionChecksDtoDict)
            {
                connectionChecksCol = connectionChecksCol.AddEntityKeyReference(kvp.Key, kvp.Value);
            }

            PrideZa.DataModel.EntityRestore.SetCollectionById(entity, nameof(entity.ConnectionChecks), connectionChecksCol);
        }
    }
}
