namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A part of a connection that an operation created: a plate, a member, a connector grid, a weld,
	/// a concrete block. Operations number their parts: <see cref="OperationId"/> names the operation
	/// and <see cref="OperationSubId"/> the part within it (see <see cref="ConnectionModelTools"/>).
	/// </summary>
	public interface IConnectionPart
	{
		/// <summary>Id of the part, unique in the connection model.</summary>
		int UniqueId { get; }

		string Name { get; }

		/// <summary>Id of the operation that created the part.</summary>
		int OperationId { get; }

		/// <summary>Index of the part among the parts its operation created.</summary>
		int OperationSubId { get; }

		/// <summary>False for a part the analysis model leaves out (invalid or only drawn).</summary>
		bool IsValidForAnalysis { get; }

		/// <summary>The parameters of the operation that created the part (a plate, stiffener, cleat, ... parameter set).</summary>
		object Parameters { get; }
	}
}
