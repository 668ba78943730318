/*
 * Maps the AnchorLayout_EmbedmentDepthFixedMultiple property key to the response's
 * AnchorEmbedmentDepth code list, returning those entries as they are, without filtering.
 */
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;

namespace PrideZa.Elteza.ConnectionsClient.Strategies;

internal sealed class EmbedmentDepthFixedMultipleStrategy : IEltezaPropertyStrategy
{
    public EltezaPropertyKey Key => EltezaPropertyKey.AnchorLayout_EmbedmentDepthFixedMultiple;
    public IEnumerable<CodeListItemDto> SelectCodeList(DesignCodeListsResponseDto codeLists) => codeLists.AnchorEmbedmentDepth;
}
