/*
 * Converts a connection member set decision to a v2 value record and back. The record carries the
 * connection point node id, a Point3D reference point passed through the context, and three
 * integer lists of member source ids: added, removed and detected. Each list is copied element by
 * element into a new List<int> in both directions. The domain object and the record therefore
 * never share a list instance, and order and duplicates are kept exactly as they were.
 */
#nullable enable
namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConnectionMemberSetDecisionMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.ConnectionMemberSetDecision, PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionMemberSetDecisionDto_v2>
    {
        public string TypeId => "connection-member-set-decision";
        /// <summary>
        /// Version 2 pairs with the ConnectionMemberSetDecisionDto_v2 type named in DtoType, so the
        /// two must change together.
        /// </summary>
        public int Version => 2;
        public System.Type ValueType => typeof(PrideZa.DataModel.Checkbot.ConnectionMemberSetDecision);
        public System.Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionMemberSetDecisionDto_v2);

        public PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionMemberSetDecisionDto_v2 ToDto(PrideZa.DataModel.Checkbot.ConnectionMemberSetDecision source, IDtoCaptureContext context)
        {
            var result = new PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionMemberSetDecisionDto_v2();
            result.ConnectionPointNodeId = source.ConnectionPointNodeId;
            result.ReferencePoint = context.ToValueDto(source.ReferencePoint);
            // No set rules are applied. An id listed twice in AddedMemberSourceIds, or present in
            // both the added and removed lists, is written exactly as found.
            var addedMemberSourceIdsList = new System.Collections.Generic.List<int>();
            foreach (var __item in source.AddedMemberSourceIds)
            {
                addedMemberSourceIdsList.Add(__item);
            }

            result.AddedMemberSourceIds = addedMemberSourceIdsList;
            var removedMemberSourceIdsList = new System.Collections.Generic.List<int>();
            foreach (var __item in source.RemovedMemberSourceIds)
            {
                removedMemberSourceIdsList.Add(__item);
            }

            result.RemovedMemberSourceIds = removedMemberSourceIdsList;
            var detectedMemberSourceIdsList = new System.Collections.Generic.List<int>();
            foreach (var __item in source.DetectedMemberSourceIds)
            {
                detectedMemberSourceIdsList.Add(__item);
            }

            result.DetectedMemberSourceIds = detectedMemberSourceIdsList;
            return result;
        }

        public PrideZa.DataModel.Checkbot.ConnectionMemberSetDecision ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionMemberSetDecisionDto_v2 source, IDtoRestoreContext context)
        {
            // A record missing any of the three lists restores that list as an empty list rather
            // than null, and the other two lists are unaffected.
            var addedMemberSourceIdsList = new System.Collections.Generic.List<int>();
            if (source.AddedMemberSourceIds != null)
            {
                for (int __i = 0; __i < source.AddedMemberSourceIds.Count; __i++)
                {
                    addedMemberSourceIdsList.Add(source.AddedMemberSourceIds[__i]);
                }
            }

            var removedMemberSourceIdsList = new System.Collections.Generic.List<int>();
            if (source.RemovedMemberSourceIds != null)
            {
                for (int __i = 0; __i < source.RemovedMemberSourceIds.Count; __i++)
                {
                    removedMemberSourceIdsList.Add(source.RemovedMemberSourceIds[__i]);
                }
            }

            var detectedMemberSourceIdsList = new System.Collections.Generic.List<int>();
            if (source.DetectedMemberSourceIds != null)
            {
                for (int __i = 0; __i < source.DetectedMemberSourceIds.Count; __i++)
                {
                    detectedMemberSourceIdsList.Add(source.DetectedMemberSourceIds[__i]);
                }
            }

            // The three lists are built before this initializer so that a missing list becomes
            // empty. ReferencePoint is the only member read through DtoRead, with this record's
            // type id and the member name.
            return new PrideZa.DataModel.Checkbot.ConnectionMemberSetDecision
            {
                ConnectionPointNodeId = source.ConnectionPointNodeId,
                ReferencePoint = DtoRead.Value<PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.ReferencePoint, "connection-member-set-decision", "ReferencePoint"),
                AddedMemberSourceIds = addedMemberSourceIdsList,
                RemovedMemberSourceIds = removedMemberSourceIdsList,
                DetectedMemberSourceIds = detectedMemberSourceIdsList,
            };
        }
    }
}
