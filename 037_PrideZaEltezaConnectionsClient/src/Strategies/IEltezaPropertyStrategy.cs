using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;

namespace PrideZa.Elteza.ConnectionsClient.Strategies;

/// <summary>One selectable UI property of a design (family, type, size, depth) and the code list its values come from.</summary>
internal interface IEltezaPropertyStrategy
{
    EltezaPropertyKey Key { get; }

    IEnumerable<CodeListItemDto> SelectCodeList(DesignCodeListsResponseDto codeLists);
}
