using System.Collections.Generic;

namespace PrideZa.Api.Connection.Model.Operations
{
	/// <summary>An operation of a connection as a client sees it: its id in the connection and its name.</summary>
	public class ConOperation
	{
		public int Id { get; set; }

		public string Name { get; set; }
	}

	/// <summary>A work plane (shifted coordinate axes).</summary>
	public class ConWorkPlaneOperation : ConOperation { }

	public class ConBoltGridOperation : ConOperation { }

	public class ConAnchorGridOperation : ConOperation { }

	public class ConPinGridOperation : ConOperation { }

	public class ConContactGridOperation : ConOperation { }

	public class ConStiffeningPlateOperation : ConOperation { }

	public class ConStiffeningMemberOperation : ConOperation { }

	public class ConContactOperation : ConOperation { }

	public class ConNegativePlateOperation : ConOperation { }

	public class ConNegativeMemberOperation : ConOperation { }

	public class ConCutOperation : ConOperation { }

	public class ConPlateCutOperation : ConOperation { }

	/// <summary>
	/// A weld between two connected items. For a plate, <see cref="FirstPlateEdgeIndex"/> lists the 1-based edges
	/// welded (<c>[0]</c> alone welds all edges to a member); <see cref="SecondPlateEdgeIndex"/> is the 1-based edge
	/// of the second item that an <see cref="ConWeldPlacement.OnEdge"/> weld lies on.
	/// </summary>
	public class ConWeldOperation : ConOperation
	{
		public ConConnectedItem FirstMemberOrPlate { get; set; }

		public ConConnectedItem SecondMemberOrPlate { get; set; }

		public List<int> FirstPlateEdgeIndex { get; set; }

		public int SecondPlateEdgeIndex { get; set; }

		public ConWeldPlacement Placement { get; set; }

		public ConWeld Weld { get; set; }
	}

	/// <summary>The weld itself: its type and its size (throat thickness) in metres.</summary>
	public class ConWeld
	{
		public ConWeldType Type { get; set; }

		public double Size { get; set; }
	}

	public enum ConWeldType
	{
		Fillet,
		FlareBevel,
		PartialJointPenetration,
		Penetration,
	}

	public enum ConWeldPlacement
	{
		Automatic,
		OnEdge,
	}

	/// <summary>The kinds of anchor a client may ask for.</summary>
	public enum ConAnchorType
	{
		Standard,
		HookedBar,
		HeadedStud,
		Reinforcement,
		GeneralAnchor,
	}

	public enum ConNonConformityIssueSeverity
	{
		None,
		Warning,
		Error,
	}

	/// <summary>One issue the rebuild of a connection reported about an operation.</summary>
	public class ConNonConformityIssue
	{
		public int OperationId { get; set; }

		public string Description { get; set; }

		public string Details { get; set; }

		public ConNonConformityIssueSeverity Severity { get; set; }
	}

	/// <summary>The operation as stored, what the rebuild said about it, and whether it said nothing against it.</summary>
	public class ConAddOperationResult
	{
		public ConOperation Operation { get; set; }

		public List<ConNonConformityIssue> Issues { get; set; } = new List<ConNonConformityIssue>();

		public bool AddedWithoutIssues { get; set; }
	}
}
