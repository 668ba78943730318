#nullable enable
namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConnectionCheckMapper : IEntityDtoMapper<PrideZa.DataModel.Checkbot.ConnectionCheck, PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckDto_v1>
    {
        public string TypeId => "connection-check";
        public int Version => 1;
        public System.Type DomainType => typeof(PrideZa.DataModel.Checkbot.ConnectionCheck);
        public System.Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckDto_v1);

        public PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckDto_v1 ToDto(PrideZa.DataModel.Checkbot.ConnectionCheck source, IDtoCaptureContext context)
        {
            var result = new PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckDto_v1();
            result.Id = source.Id;
            // A missing Connection is stored as a null id. WireReferences skips a null id, so the
            // property stays unset on load.
            result.Connection = source.Connection?.Id;
            // Keys stay as ConnectionAnalysisType values, while each result entity is reduced to
            // its Id. This mapper does not write the result entities themselves; it only points to
            // them.
            var resultsDict = new System.Collections.Generic.Dictionary<PrideZa.DataModel.Checkbot.ConnectionAnalysisType, System.Guid>();
            foreach (var __kv in source.Results)
            {
                resultsDict[__kv.Key] = __kv.Value.Id;
            }

            result.Results = resultsDict;
            result.ResultClass = source.ResultClass?.Id;
            // The names go into a fresh list, so the record never shares the entity's collection.
            var deselectedLoadEffectsList = new System.Collections.Generic.List<string>();
            foreach (var __item in source.DeselectedLoadEffects)
            {
                deselectedLoadEffectsList.Add(__item);
            }

            result.DeselectedLoadEffects = deselectedLoadEffectsList;
            result.ProjectSettingsSerialization = source.ProjectSettingsSerialization;
            result.IdentificationShared = source.IdentificationShared;
            result.IdentificationName = source.IdentificationName;
            result.IdentificationNumber = source.IdentificationNumber;
            result.IdentificationAuthor = source.IdentificationAuthor;
            result.IdentificationDescription = source.IdentificationDescription;
            result.IdentificationDate = source.IdentificationDate;
            return result;
        }

        public PrideZa.DataModel.Checkbot.ConnectionCheck ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckDto_v1 source, IDtoRestoreContext context)
        {
            // Starts from the Empty dictionary and replaces it with the return value of each
            // AddReference call. A record with no Results map therefore restores to that empty
            // dictionary, not to null.
            var resultsDict = (PrideZa.DataModel.Collections.EntityDictionary<PrideZa.DataModel.Checkbot.ConnectionAnalysisType, PrideZa.DataModel.Checkbot.ConnectionCheckResult>.Empty);
            if (source.Results != null)
            {
                foreach (var __kv in source.Results)
                {
                    resultsDict = resultsDict.AddReference(__kv.Key, __kv.Value);
                }
            }

            // A null DeselectedLoadEffects list in the record also restores as an empty list, and
            // the names keep their stored order.
            var deselectedLoadEffectsList = new System.Collections.Generic.List<string>();
            if (source.DeselectedLoadEffects != null)
            {
                for (int __i = 0; __i < source.DeselectedLoadEffects.Count; __i++)
                {
                    deselectedLoadEffectsList.Add(source.DeselectedLoadEffects[__i]);
                }
            }

            // Connection and ResultClass are not set in this initializer; they stay as
            // construction leaves them until WireReferences runs.
            return new PrideZa.DataModel.Checkbot.ConnectionCheck
            {
                Id = source.Id,
                Results = resultsDict,
                DeselectedLoadEffects = deselectedLoadEffectsList,
                ProjectSettingsSerialization = source.ProjectSettingsSerialization,
                IdentificationShared = source.IdentificationShared,
                IdentificationName = source.IdentificationName,
                IdentificationNumber = source.IdentificationNumber,
                IdentificationAuthor = source.IdentificationAuthor,
                IdentificationDescription = source.IdentificationDescription,
                IdentificationDate = source.IdentificationDate,
            };
        }

        public void WireReferences(PrideZa.DataModel.Checkbot.ConnectionCheck entity, PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckDto_v1 source)
        {
            if (source.Connection.HasValue)
                PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "Connection", source.Connection.GetValueOrDefault(), typeof(PrideZa.DataModel.Geometric.Entities.Connection));
            if (source.ResultClass.HasValue)
                PrideZa.DataModel.EntityRestore.SetReferenceById(entity, "ResultClass", source.ResultClass.GetValueOrDefault(), typeof(PrideZa.DataModel.Checkbot.ResultClass));
        }
    }
}
