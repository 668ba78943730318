using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.HeadedStudGrade;
using PrideZa.DataModel.Materials.Reinforcement;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Geometric;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>Generated entity mapper for GeometricModel 'geometric-model' (Serialization_1). Do not edit by hand.</summary>
internal sealed class GeometricModelMapper : IEntityDtoMapper<GeometricModel, GeometricModelDto_v1>
{
    public string TypeId => "geometric-model";
    public int Version => 1;
    public Type DomainType => typeof(GeometricModel);
    public Type DtoType => typeof(GeometricModelDto_v1);

    public GeometricModelDto_v1 ToDto(GeometricModel source, IDtoCaptureContext context)
    {
        var dto = new GeometricModelDto_v1();
        dto.Id = source.Id;
        {
            var __l = new List<Guid>();
            foreach (var __e in source.Members) { __l.Add(__e.Id); }
            dto.Members = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.Connections) { __l.Add(__e.Id); }
            dto.Connections = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.ConnectionGroups) { __l.Add(__e.Id); }
            dto.ConnectionGroups = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.CrossSections) { __l.Add(__e.Id); }
            dto.CrossSections = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.SteelMaterials) { __l.Add(__e.Id); }
            dto.SteelMaterials = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.ConcreteMaterials) { __l.Add(__e.Id); }
            dto.ConcreteMaterials = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.ReinforcementMaterials) { __l.Add(__e.Id); }
            dto.ReinforcementMaterials = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.WeldingMaterials) { __l.Add(__e.Id); }
            dto.WeldingMaterials = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.BoltGrades) { __l.Add(__e.Id); }
            dto.BoltGrades = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.BoltAssemblies) { __l.Add(__e.Id); }
            dto.BoltAssemblies = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.AnchorAssemblies) { __l.Add(__e.Id); }
            dto.AnchorAssemblies = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.HeadedStudGrades) { __l.Add(__e.Id); }
            dto.HeadedStudGrades = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.Pins) { __l.Add(__e.Id); }
            dto.Pins = __l;
        }
        {
            var __l = new List<Guid>();
            foreach (var __e in source.UnassignedOperations) { __l.Add(__e.Id); }
            dto.UnassignedOperations = __l;
        }
        return dto;
    }

    public GeometricModel ToDomain(GeometricModelDto_v1 source, IDtoRestoreContext context)
    {
        EntityList<Member> members = EntityList<Member>.Empty;
        if (source.Members is not null)
        {
            foreach (var __id in source.Members) { members = members.AddReference(__id, typeof(Member)); }
        }
        EntityList<PrideZa.DataModel.Geometric.Entities.Connection> connections = EntityList<PrideZa.DataModel.Geometric.Entities.Connection>.Empty;
        if (source.Connections is not null)
        {
            foreach (var __id in source.Connections) { connections = connections.AddReference(__id, typeof(PrideZa.DataModel.Geometric.Entities.Connection)); }
        }
        EntityList<ConnectionGroup> connectionGroups = EntityList<ConnectionGroup>.Empty;
        if (source.ConnectionGroups is not null)
        {
            foreach (var __id in source.ConnectionGroups) { connectionGroups = connectionGroups.AddReference(__id, typeof(ConnectionGroup)); }
        }
        EntityList<CrossSection> crossSections = EntityList<CrossSection>.Empty;
        if (source.CrossSections is not null)
        {
            foreach (var __id in source.CrossSections) { crossSections = crossSections.AddReference(__id, typeof(CrossSection)); }
        }
        EntityList<MaterialSteel> steelMaterials = EntityList<MaterialSteel>.Empty;
        if (source.SteelMaterials is not null)
        {
            foreach (var __id in source.SteelMaterials) { steelMaterials = steelMaterials.AddReference(__id, typeof(MaterialSteel)); }
        }
        EntityList<MaterialConcrete> concreteMaterials = EntityList<MaterialConcrete>.Empty;
        if (source.ConcreteMaterials is not null)
        {
            foreach (var __id in source.ConcreteMaterials) { concreteMaterials = concreteMaterials.AddReference(__id, typeof(MaterialConcrete)); }
        }
        EntityList<MaterialReinforcement> reinforcementMaterials = EntityList<MaterialReinforcement>.Empty;
        if (source.ReinforcementMaterials is not null)
        {
            foreach (var __id in source.ReinforcementMaterials) { reinforcementMaterials = reinforcementMaterials.AddReference(__id, typeof(MaterialReinforcement)); }
        }
        EntityList<MaterialWelding> weldingMaterials = EntityList<MaterialWelding>.Empty;
        if (source.WeldingMaterials is not null)
        {
            foreach (var __id in source.WeldingMaterials) { weldingMaterials = weldingMaterials.AddReference(__id, typeof(MaterialWelding)); }
        }
        EntityList<MaterialBoltGrade> boltGrades = EntityList<MaterialBoltGrade>.Empty;
        if (source.BoltGrades is not null)
        {
            foreach (var __id in source.BoltGrades) { boltGrades = boltGrades.AddReference(__id, typeof(MaterialBoltGrade)); }
        }
        EntityList<BoltAssembly> boltAssemblies = EntityList<BoltAssembly>.Empty;
        if (source.BoltAssemblies is not null)
        {
            foreach (var __id in source.BoltAssemblies) { boltAssemblies = boltAssemblies.AddReference(__id, typeof(BoltAssembly)); }
        }
        EntityList<AnchorAssembly> anchorAssemblies = EntityList<AnchorAssembly>.Empty;
        if (source.AnchorAssemblies is not null)
        {
            foreach (var __id in source.AnchorAssemblies) { anchorAssemblies = anchorAssemblies.AddReference(__id, typeof(AnchorAssembly)); }
        }
        EntityList<MaterialHeadedStudGrade> headedStudGrades = EntityList<MaterialHeadedStudGrade>.Empty;
        if (source.HeadedStudGrades is not null)
        {
            foreach (var __id in source.HeadedStudGrades) { headedStudGrades = headedStudGrades.AddReference(__id, typeof(MaterialHeadedStudGrade)); }
        }
        EntityList<Pin> pins = EntityList<Pin>.Empty;
        if (source.Pins is not null)
        {
            foreach (var __id in source.Pins) { pins = pins.AddReference(__id, typeof(Pin)); }
        }
        EntityList<ConnectionDesignOperation> unassignedOperations = EntityList<ConnectionDesignOperation>.Empty;
        if (source.UnassignedOperations is not null)
        {
            foreach (var __id in source.UnassignedOperations) { unassignedOperations = unassignedOperations.AddReference(__id, typeof(ConnectionDesignOperation)); }
        }
        var entity = new GeometricModel
        {
            Id = source.Id,
            Members = members,
            Connections = connections,
            ConnectionGroups = connectionGroups,
            CrossSections = crossSections,
            SteelMaterials = steelMaterials,
            ConcreteMaterials = concreteMaterials,
            ReinforcementMaterials = reinforcementMaterials,
            WeldingMaterials = weldingMaterials,
            BoltGrades = boltGrades,
            BoltAssemblies = boltAssemblies,
            AnchorAssemblies = anchorAssemblies,
            HeadedStudGrades = headedStudGrades,
            Pins = pins,
            UnassignedOperations = unassignedOperations,
        };
        return entity;
    }

    public void WireReferences(GeometricModel entity, GeometricModelDto_v1 source)
    {
    }
}
