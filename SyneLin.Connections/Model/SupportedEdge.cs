namespace SyneLin.Connections.Model
{
	/// <summary>A supported edge of a member: where along the member it lies (0 at the begin, 1 at the end) and how it is supported.</summary>
	public class SupportedEdge
	{
		/// <summary>The relative position along the member, 0 (begin) to 1 (end).</summary>
		public double Position { get; set; }

		/// <summary>What the support carries.</summary>
		public BeamSegmentEndFlags Support { get; set; }
	}
}
