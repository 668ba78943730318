/*
 * Holds three force components, N, Qy and Qx, as plain doubles.
 */
namespace PrideZa.Elteza.ConnectionsClient.Dtos;

internal sealed class AnchorForcesDto
{
	public double N { get; set; }

	public double Qy { get; set; }

	public double Qx { get; set; }
}
