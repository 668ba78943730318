/*
 * Base code-list entry pairing an integer Id with display text.
 */
namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal class CodeListItemDto
	{
		public int Id { get; set; }

		public string DisplayName { get; set; } = "";
	}
}
