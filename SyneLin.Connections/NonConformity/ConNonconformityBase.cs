using CI.Services.NonConformity;

namespace SyneLin.Connections.NonConformity
{
	/// <summary>A non-conformity of a connection, reported about the operation <see cref="OperationId"/>.</summary>
	public class ConNonconformityBase : INonConformityIssue
	{
		public int OperationId { get; set; }

		public string Description { get; set; }

		public string Details { get; set; }

		public NonConformitySeverity Severity { get; set; }
	}
}
