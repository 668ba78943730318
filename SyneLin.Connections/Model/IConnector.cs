using CI.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// One connector of a grid: a bolt, an anchor or a pin. Its position is given in the plane of
	/// its grid (see <see cref="IFastenerGrid.LCS"/>); the properties are shared by the grid.
	/// </summary>
	public interface IConnector : IConnectionPart
	{
		/// <summary>Position of the connector in the XY plane of its grid's LCS.</summary>
		GridPoint PositionInGrid { get; }

		/// <summary>Length of the shank through the connected plates.</summary>
		double Length { get; }

		IConnectorProperties Properties { get; }

		/// <summary>The slotted hole of the connector in the plate, or null for a round hole.</summary>
		ISlottedHole GetSlottedHoleByPlateId(int plateId);

		/// <summary>True when the connector has a slotted hole in any of its plates.</summary>
		bool IsAnySlottedHole();

		/// <summary>True when the connector's hole in the plate is slotted.</summary>
		bool IsHoleInPlateSlotted(IOpenPlate plate);
	}
}
