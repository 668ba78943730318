/*
 * Maps the AnchorLayout_Type property key to its code list, returning the response's AnchorType
 * entries as they are, without filtering.
 */
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;

namespace PrideZa.Elteza.ConnectionsClient.Strategies;

internal sealed class AnchorTypeStrategy : IEltezaPropertyStrategy
{
    public EltezaPropertyKey Key => EltezaPropertyKey.AnchorLayout_Type;
    public IEnumerable<CodeListItemDto> SelectCodeList(DesignCodeListsResponseDto codeLists) => codeLists.AnchorType;
}
