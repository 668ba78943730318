/*
 * Maps the AnchorLayout_Size property key to its code list, returning the response's AnchorSize
 * entries as they are, without filtering.
 */
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;

namespace PrideZa.Elteza.ConnectionsClient.Strategies;

internal sealed class AnchorSizeStrategy : IEltezaPropertyStrategy
{
    public EltezaPropertyKey Key => EltezaPropertyKey.AnchorLayout_Size;
    public IEnumerable<CodeListItemDto> SelectCodeList(DesignCodeListsResponseDto codeLists) => codeLists.AnchorSize;
}
