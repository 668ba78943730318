/*
 * Saves and restores the mapping from a geometric connection to the members, structural members
 * and manufacturing components it covers, as a v2 entity record. Save reduces GeometricConnection
 * to its Id, copies three Guid id lists and the merged node id list, and converts each merged
 * reference point through the context. Load rebuilds every list, reads each merged point back with
 * DtoRead.Element, and leaves GeometricConnection for WireReferences to set by id afterwards. The
 * Guid lists stay plain ids and are never resolved to objects here.
 */
#nullable enable
namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConnectionToConnectionsMapper : IEntityDtoMapper<PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnections, PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnectionsDto_v2>
    {
        public string TypeId => "connection-to-connections";
        /// <summary>
        /// Version 2 must stay in line with the ConnectionToConnectionsDto_v2 type reported by
        /// DtoType.
        /// </summary>
        public int Version => 2;
        public System.Type DomainType => typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnections);
        public System.Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnectionsDto_v2);

        public PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnectionsDto_v2 ToDto(PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnections source, IDtoCaptureContext context)
        {
            var result = new PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnectionsDto_v2();
            result.Id = source.Id;
            // A null GeometricConnection is stored as a null id, which WireReferences skips on
            // load.
            result.GeometricConnection = source.GeometricConnection?.Id;
            // MemberIds, StructuralMemberIds and ManufacturingComponentIds already hold Guid
            // values on the entity, so they are copied as is. Only GeometricConnection is an
            // object whose Id has to be taken.
            var memberIdsList = new System.Collections.Generic.List<System.Guid>();
            foreach (var __item in source.MemberIds)
            {
                memberIdsList.Add(__item);
            }

            result.MemberIds = memberIdsList;
            var structuralMemberIdsList = new System.Collections.Generic.List<System.Guid>();
            foreach (var __item in source.StructuralMemberIds)
            {
                structuralMemberIdsList.Add(__item);
            }

            result.StructuralMemberIds = structuralMemberIdsList;
            var manufacturingComponentIdsList = new System.Collections.Generic.List<System.Guid>();
            foreach (var __item in source.ManufacturingComponentIds)
            {
                manufacturingComponentIdsList.Add(__item);
            }

            result.ManufacturingComponentIds = manufacturingComponentIdsList;
            result.OriginalConnectionPointId = source.OriginalConnectionPointId;
            result.OriginalConnectionPointNodeId = source.OriginalConnectionPointNodeId;
            // MergedFromNodeIds and MergedFromReferencePoints are written as two separate lists.
            // Nothing here pairs them or checks that they have the same length.
            var mergedFromNodeIdsList = new System.Collections.Generic.List<int>();
            foreach (var __item in source.MergedFromNodeIds)
            {
                mergedFromNodeIdsList.Add(__item);
            }

            result.MergedFromNodeIds = mergedFromNodeIdsList;
            // Each Point3D becomes a ValueDto through the context, in the same order as the source
            // list.
            var mergedFromReferencePointsDtoList = new System.Collections.Generic.List<ValueDto>();
            foreach (var __item in source.MergedFromReferencePoints)
            {
                mergedFromReferencePointsDtoList.Add(context.ToValueDto(__item));
            }

            result.MergedFromReferencePoints = mergedFromReferencePointsDtoList;
            result.MergedByFeaNode = source.MergedByFeaNode;
            return result;
        }

        public PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnections ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnectionsDto_v2 source, IDtoRestoreContext context)
        {
            // Every list in this method follows the same rule: a null list in the record restores
            // as an empty list, and elements are copied by index in their stored order.
            var memberIdsList = new System.Collections.Generic.List<System.Guid>();
            if (source.MemberIds != null)
            {
                for (int __i = 0; __i < source.MemberIds.Count; __i++)
                {
                    memberIdsList.Add(source.MemberIds[__i]);
                }
            }

            var structuralMemberIdsList = new System.Collections.Generic.List<System.Guid>();
            if (source.StructuralMemberIds != null)
            {
                for (int __i = 0; __i < source.StructuralMemberIds.Count; __i++)
                {
                    structuralMemberIdsList.Add(source.StructuralMemberIds[__i]);
                }
            }

            var manufacturingComponentIdsList = new System.Collections.Generic.List<System.Guid>();
            if (source.ManufacturingComponentIds != null)
            {
                for (int __i = 0; __i < source.ManufacturingComponentIds.Count; __i++)
                {
                    manufacturingComponentIdsList.Add(source.ManufacturingComponentIds[__i]);
                }
            }

            var mergedFromNodeIdsList = new System.Collections.Generic.List<int>();
            if (source.MergedFromNodeIds != null)
            {
                for (int __i = 0; __i < source.MergedFromNodeIds.Count; __i++)
                {
                    mergedFromNodeIdsList.Add(source.MergedFromNodeIds[__i]);
                }
            }

            var mergedFromReferencePointsList = new System.Collections.Generic.List<PrideZa.DataModel.Common.Geometry3D.Point3D>();
            if (source.MergedFromReferencePoints != null)
            {
                for (int __i = 0; __i < source.MergedFromReferencePoints.Count; __i++)
                {
                    // The index __i is passed along with the type id and member name, so each
                    // point read is tied to its position in the stored list.
                    mergedFromReferencePointsList.Add(DtoRead.Element<PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.MergedFromReferencePoints[__i], "connection-to-connections", "MergedFromReferencePoints", __i));
                }
            }

            // GeometricConnection is not set here; it stays unset until WireReferences runs with
            // this entity and the same record.
            return new PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnections
            {
                Id = source.Id,
                MemberIds = memberIdsList,
                StructuralMemberIds = structuralMemberIdsList,
                ManufacturingComponentIds = manufacturingComponentIdsList,
                OriginalConnectionPointId = source.OriginalConnectionPointId,
                OriginalConnectionPointNodeId = source.OriginalConnectionPointNodeId,
                MergedFromNodeIds = mergedFromNodeIdsList,
                MergedFromReferencePoints = mergedFromReferencePointsList,
                MergedByFeaNode = source.MergedByFeaNode,
            };
        }

        public void WireReferences(PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnections entity, PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical.ConnectionToConnectionsDto_v2 source)
        {
            if (source.GeometricConnection.HasValue)
                PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "GeometricConnection", source.GeometricConnection.GetValueOrDefault(), typeof(PrideZa.DataModel.Geometric.Entities.Connection));
        }
    }
}
