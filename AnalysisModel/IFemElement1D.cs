namespace AnalysisModel
{
	/// <summary>
	/// A beam finite element between two mesh nodes. The connection's analysis model builds each bolt, anchor
	/// and pin as a chain of them; <see cref="FastenerId"/> is the model id of the fastener an element models.
	/// </summary>
	public interface IFemElement1D
	{
		int Id { get; }

		/// <summary>The unique id of the fastener the element models.</summary>
		int FastenerId { get; }

		int BeginNodeId { get; }

		int EndNodeId { get; }
	}
}
