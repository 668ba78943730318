using System.Collections.Generic;

namespace CI.Services.NonConformity
{
	/// <summary>How serious a non-conformity is: none, a warning, or an error.</summary>
	public enum NonConformitySeverity
	{
		None,
		Warning,
		Error,
	}

	/// <summary>One non-conformity that a rebuild or a check reported.</summary>
	public interface INonConformityIssue
	{
		string Description { get; }

		string Details { get; }

		NonConformitySeverity Severity { get; }
	}

	/// <summary>The non-conformities a rebuild reported, in the order they were found.</summary>
	public class NonConformityIssues
	{
		public IList<INonConformityIssue> NonConformity { get; set; } = new List<INonConformityIssue>();
	}
}
