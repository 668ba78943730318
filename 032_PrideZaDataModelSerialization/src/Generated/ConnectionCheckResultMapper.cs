/*
 * Maps a connection check result entity to its v1 record and back. The scalar outcome fields are
 * copied directly. On save, the Checks list of result items is stored as an ordered list of their
 * Guid ids. On load, it is restored as an EntityList of id references typed as
 * ConnectionCheckResultItem. InputVersion is required on load.
 */
#nullable enable
namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConnectionCheckResultMapper : IEntityDtoMapper<PrideZa.DataModel.Checkbot.ConnectionCheckResult, PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultDto_v1>
    {
        public string TypeId => "connection-check-result";
        public int Version => 1;
        public System.Type DomainType => typeof(PrideZa.DataModel.Checkbot.ConnectionCheckResult);
        public System.Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultDto_v1);

        public PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultDto_v1 ToDto(PrideZa.DataModel.Checkbot.ConnectionCheckResult source, IDtoCaptureContext context)
        {
            var result = new PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultDto_v1();
            result.Id = source.Id;
            result.AnalysisType = source.AnalysisType;
            result.Passed = source.Passed;
            result.MaxUtilizationPercent = source.MaxUtilizationPercent;
            result.Error = source.Error;
            result.InputVersion = source.InputVersion;
            var checksList = new System.Collections.Generic.List<System.Guid>();
            foreach (var __item in source.Checks)
            {
                checksList.Add(__item.Id);
            }

            result.Checks = checksList;
            return result;
        }

        public PrideZa.DataModel.Checkbot.ConnectionCheckResult ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultDto_v1 source, IDtoRestoreContext context)
        {
            // Each AddReference result replaces check, which starts as the Empty list. A record
            // with no Checks therefore gives an empty list, not null.
            var check = (PrideZa.DataModel.Collections.EntityList<PrideZa.DataModel.Checkbot.ConnectionCheckResultItem>.Empty);
            if (source.Checks != null)
            {
                foreach (var __item in source.Checks)
                {
                    check = check.AddReference(__item, typeof(PrideZa.DataModel.Checkbot.ConnectionCheckResultItem));
                }
            }

            // InputVersion is the only field that can fail the restore: a null value throws a
            // DtoFormatException that names the type and the member.
            return new PrideZa.DataModel.Checkbot.ConnectionCheckResult
            {
                Id = source.Id,
                AnalysisType = source.AnalysisType,
                Passed = source.Passed,
                MaxUtilizationPercent = source.MaxUtilizationPercent,
                Error = source.Error,
                InputVersion = source.InputVersion ?? throw new DtoFormatException("'connection-check-result' is missing the required member 'InputVersion'."),
                Checks = check,
            };
        }

        public void WireReferences(PrideZa.DataModel.Checkbot.ConnectionCheckResult entity, PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultDto_v1 source)
        {
        }
    }
}
