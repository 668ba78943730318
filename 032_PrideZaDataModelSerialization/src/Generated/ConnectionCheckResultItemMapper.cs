/*
 * Saves and restores a single result item of a connection check as a v1 entity record. All nine
 * fields are copied directly in both directions. The one rule enforced on load is that Name must
 * be present: a record without it stops the restore with a DtoFormatException. The item holds no
 * ids of other entities, so its WireReferences step has nothing to link.
 */
#nullable enable
namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConnectionCheckResultItemMapper : IEntityDtoMapper<PrideZa.DataModel.Checkbot.ConnectionCheckResultItem, PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultItemDto_v1>
    {
        public string TypeId => "connection-check-result-item";
        public int Version => 1;
        public System.Type DomainType => typeof(PrideZa.DataModel.Checkbot.ConnectionCheckResultItem);
        public System.Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultItemDto_v1);

        public PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultItemDto_v1 ToDto(PrideZa.DataModel.Checkbot.ConnectionCheckResultItem source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultItemDto_v1
            {
                Id = source.Id,
                Name = source.Name,
                Passed = source.Passed,
                Message = source.Message,
                Skipped = source.Skipped,
                UtilizationPercent = source.UtilizationPercent,
                BucklingFactor = source.BucklingFactor,
                Category = source.Category,
                LoadCase = source.LoadCase,
            };
        }

        public PrideZa.DataModel.Checkbot.ConnectionCheckResultItem ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultItemDto_v1 source, IDtoRestoreContext context)
        {
            // Only Name is checked: Message, Category and LoadCase are copied without any test,
            // while a null Name throws instead of producing an item with no name.
            return new PrideZa.DataModel.Checkbot.ConnectionCheckResultItem
            {
                Id = source.Id,
                Name = source.Name ?? throw new DtoFormatException("'connection-check-result-item' is missing the required member 'Name'."),
                Passed = source.Passed,
                Message = source.Message,
                Skipped = source.Skipped,
                UtilizationPercent = source.UtilizationPercent,
                BucklingFactor = source.BucklingFactor,
                Category = source.Category,
                LoadCase = source.LoadCase,
            };
        }

        /// <summary>
        /// Left empty because the record carries no entity ids to resolve.
        /// </summary>
        public void WireReferences(PrideZa.DataModel.Checkbot.ConnectionCheckResultItem entity, PrideZa.DataModel.Serialization.Dto.Checkbot.ConnectionCheckResultItemDto_v1 source)
        {
        }
    }
}
