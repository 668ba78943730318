/*
 * Pairs an integer Item1 with a nullable integer Item2.
 */
namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal sealed class DesignStandardRegionDto
	{
		public int Item1 { get; set; }

		public int? Item2 { get; set; }
	}
}
