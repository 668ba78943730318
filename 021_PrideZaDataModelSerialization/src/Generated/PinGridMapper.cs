using System;
using System.Collections.Generic;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>Mapper for <see cref="PinGrid"/> version 1.</summary>
    internal sealed class PinGridMapper : IEntityDtoMapper<PinGrid, PinGridDto_v1>
    {
        public string TypeId => "source-pin-grid";
        public int Version => 1;
        public Type DomainType => typeof(PinGrid);
        public Type DtoType => typeof(PinGridDto_v1);
        public PinGridDto_v1 ToDto(PinGrid source, IDtoCaptureContext context)
        {
            PinGridDto_v1 result = new PinGridDto_v1();
            result.Id = source.Id;
            result.IsReplaceable = source.IsReplaceable;
            result.Pin = source.Pin?.Id;
            result.SourceId = source.SourceId;
            result.OriginalModelId = source.OriginalModelId;
            result.Name = source.Name;
            result.LCS = context.ToValueDto(source.LCS);
            // Point order is kept, so a grid with three points yields three value records at
            // indexes 0, 1 and 2. Connected parts below are likewise written as ids in list order.
            List<ValueDto> __positions = new List<ValueDto>();
            foreach (Point3D element in source.Positions)
            {
                __positions.Add(context.ToValueDto(element));
            }
            result.Positions = __positions;
            List<Guid> __connectedParts = new List<Guid>();
            foreach (Entity element in source.ConnectedParts)
            {
                __connectedParts.Add(element.Id);
            }
            result.ConnectedParts = __connectedParts;
            result.Length = source.Length;
            return result;
        }
        public PinGrid ToDomain(PinGridDto_v1 source, IDtoRestoreContext context)
        {
            List<Point3D> __positions = new List<Point3D>();
            // A missing Positions list restores as an empty list. Each element that is present is
            // read together with the type id, the member name and its index.
            if (source.Positions != null)
            {
                for (int index = 0; index < source.Positions.Count; index++)
                {
                    __positions.Add(DtoRead.Element<Point3D>(context, source.Positions[index], "source-pin-grid", "Positions", index));
                }
            }
            // Connected parts are restored here as Entity references by id, not in WireReferences.
            // AddReference returns a list that replaces the local each time, and a missing list
            // stays Empty.
            EntityList<Entity> __connectedParts = EntityList<Entity>.Empty;
            if (source.ConnectedParts != null)
            {
                foreach (Guid elementId in source.ConnectedParts)
                {
                    __connectedParts = __connectedParts.AddReference(elementId, typeof(Entity));
                }
            }
            PinGrid result = new PinGrid() { Id = source.Id, IsReplaceable = source.IsReplaceable,
                SourceId = source.SourceId,
                OriginalModelId = source.OriginalModelId,
                // A null Name raises DtoFormatException before LCS is read.
                Name = source.Name ?? throw new DtoFormatException("'source-pin-grid' is missing the required member 'Name'."),
                LCS = DtoRead.Value<LocalCoordinateSystem>(context, source.LCS, "source-pin-grid", "LCS"),
                Positions = __positions,
                ConnectedParts = __connectedParts,
                Length = source.Length,
            };
            return result;
        }
        public void WireReferences(PinGrid entity, PinGridDto_v1 source)
        {
            // The pin is looked up as type Pin only when the record holds an id. With no id, the
            // grid's Pin stays unset.
            if (source.Pin is Guid pinId) EntityRestore.SetReferenceById(entity, "Pin", pinId, typeof(Pin));
        }
    }
}
