/*
 * Maps the AnchorLayout_AnchorFamily property key to its code list, returning the response's
 * AnchorFamily entries as they are, without filtering.
 */
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;

namespace PrideZa.Elteza.ConnectionsClient.Strategies;

internal sealed class AnchorFamilyStrategy : IEltezaPropertyStrategy
{
    public EltezaPropertyKey Key => EltezaPropertyKey.AnchorLayout_AnchorFamily;
    public IEnumerable<CodeListItemDto> SelectCodeList(DesignCodeListsResponseDto codeLists) => codeLists.AnchorFamily;
}
