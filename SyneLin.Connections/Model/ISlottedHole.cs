namespace SyneLin.Connections.Model
{
	/// <summary>The hole of a connector in one plate; slotted when it is longer than the bore hole.</summary>
	public interface ISlottedHole
	{
		/// <summary>Unique id of the plate the hole is in.</summary>
		int PlateId { get; }

		/// <summary>Length of the hole as a multiple of the bore hole diameter (1 for a round hole).</summary>
		double SizeFactor { get; }

		/// <summary>Direction of the slot in the plane of the connector grid, in radians from the grid's X axis.</summary>
		double Angle { get; }
	}

	public static class SlottedHoleExtensions
	{
		/// <summary>True when the hole is longer than the bore hole (a slot).</summary>
		public static bool IsSlottedHole(this ISlottedHole hole)
		{
			return hole != null && hole.SizeFactor > 1.0 + 1e-9;
		}
	}
}
