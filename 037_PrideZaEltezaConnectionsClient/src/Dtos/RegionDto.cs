/*
 * Region entry that adds the Id of its default concrete design standard.
 */
namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal sealed class RegionDto : CodeListItemDto
	{
		public int DefaultConcreteDesignStandard { get; set; }
	}
}
