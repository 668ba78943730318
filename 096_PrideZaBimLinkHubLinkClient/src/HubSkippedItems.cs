using System.Linq;
using PrideZa.Plugin;
using Proto = PrideZa.BimLinkHub.Contracts;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// An item the export left out, as the HUB receives it.
    /// </summary>
    internal static class HubSkippedItems
    {
        /// <summary>
        /// Protobuf strings reject null, so missing texts go out empty.
        /// </summary>
        internal static Proto.SkippedItem ToProto(SkippedItem item) => new Proto.SkippedItem
        {
            Kind = item.Kind == SkippedItemKind.Member ? Proto.SkippedItemKind.Member : Proto.SkippedItemKind.Unspecified,
            SourceId = item.SourceId ?? string.Empty,
            IomId = item.IomId,
            Name = item.Name ?? string.Empty,
            Reason = item.Reason == SkipReason.NodesAreCoincident ? Proto.SkipReason.CoincidentNodes : Proto.SkipReason.Unspecified,
            Args = { item.Args.Select(arg => arg ?? string.Empty) },
        };
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
