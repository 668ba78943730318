namespace SyneLin.Connections.Data
{
	/// <summary>Where on a member segment an internal force acts.</summary>
	public enum BeamSegmentPosition
	{
		/// <summary>At the start of the segment.</summary>
		StartPosition = 0,

		/// <summary>At the end of the segment (the connected end).</summary>
		EndPosition = 1,
	}

	/// <summary>The internal forces (N, Qy, Qz, Mx, My, Mz) on one member segment at one end.</summary>
	public class InternalForceOnSegmentData
	{
		public int BeamSegmentId { get; set; }

		public BeamSegmentPosition Position { get; set; }

		public double N { get; set; }

		public double Qy { get; set; }

		public double Qz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }
	}
}
