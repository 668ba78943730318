using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Geometric.Entities;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Generated;

/// <summary>Generated entity mapper for Connection 'geometric-connection' (Serialization_1). Do not edit by hand.</summary>
internal sealed class ConnectionMapper : IEntityDtoMapper<PrideZa.DataModel.Geometric.Entities.Connection, ConnectionDto_v1>
{
    public string TypeId => "geometric-connection";
    public int Version => 1;
    public Type DomainType => typeof(PrideZa.DataModel.Geometric.Entities.Connection);
    public Type DtoType => typeof(ConnectionDto_v1);

    public ConnectionDto_v1 ToDto(PrideZa.DataModel.Geometric.Entities.Connection source, IDtoCaptureContext context)
    {
        var dto = new ConnectionDto_v1();
        dto.Id = source.Id;
        dto.Name = source.Name;
        dto.ReferencePoint = context.ToValueDto(source.ReferencePoint);
        {
            var __l = new List<Guid>();
            foreach (var __e in source.Members) { __l.Add(__e.Id); }
            dto.Members = __l;
        }
        dto.Design = source.Design?.Id;
        dto.TopologyCode = source.TopologyCode;
        dto.BucklingAnalysis = source.BucklingAnalysis;
        dto.UserParagraph = source.UserParagraph;
        dto.UserParagraphTitle = source.UserParagraphTitle;
        dto.UserParagraphSubtitle = source.UserParagraphSubtitle;
        dto.UserParagraphExcluded = source.UserParagraphExcluded;
        return dto;
    }

    public PrideZa.DataModel.Geometric.Entities.Connection ToDomain(ConnectionDto_v1 source, IDtoRestoreContext context)
    {
        EntityList<ConnectedMember> members = EntityList<ConnectedMember>.Empty;
        if (source.Members is not null)
        {
            foreach (var __id in source.Members) { members = members.AddReference(__id, typeof(ConnectedMember)); }
        }
        var entity = new PrideZa.DataModel.Geometric.Entities.Connection
        {
            Id = source.Id,
            Name = source.Name ?? throw new DtoFormatException("'geometric-connection' is missing the required member 'Name'."),
            ReferencePoint = DtoRead.Value<Point3D>(context, source.ReferencePoint, "geometric-connection", "ReferencePoint"),
            Members = members,
            TopologyCode = source.TopologyCode,
            BucklingAnalysis = source.BucklingAnalysis,
            UserParagraph = source.UserParagraph,
            UserParagraphTitle = source.UserParagraphTitle,
            UserParagraphSubtitle = source.UserParagraphSubtitle,
            UserParagraphExcluded = source.UserParagraphExcluded,
        };
        return entity;
    }

    public void WireReferences(PrideZa.DataModel.Geometric.Entities.Connection entity, ConnectionDto_v1 source)
    {
        if (source.Design is { } id_Design) { EntityRestore.SetReferenceById(entity, "Design", id_Design, typeof(ConnectionDesign)); }
    }
}
