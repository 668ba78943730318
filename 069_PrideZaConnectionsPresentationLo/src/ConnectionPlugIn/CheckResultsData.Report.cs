using System.Collections.Generic;

namespace ConModeler.ConnectionPlugIn
{
	// The results the connection's check report (047) reads besides those of the items: the summary, buckling,
	// stiffness, base-plate shear and fatigue results, and the design code they were checked by.

	public partial class CheckResultsData
	{
		/// <summary>The design code the results were checked by.</summary>
		public SyneLin.WsLibCssService.CodeType CodeType { get; set; }

		/// <summary>The summary of the checks: one record for each kind of check (analysis, plates, bolts, ...).</summary>
		public Dictionary<int, SummaryCheckResData> Summary { get; set; } = new Dictionary<int, SummaryCheckResData>();

		/// <summary>The buckling factors of the buckling shapes.</summary>
		public Dictionary<int, BucklingCheckData> Bucklings { get; set; } = new Dictionary<int, BucklingCheckData>();

		/// <summary>The bending stiffness of the joints.</summary>
		public Dictionary<int, StiffnessChekData> Stiffnesess { get; set; } = new Dictionary<int, StiffnessChekData>();

		/// <summary>The axial stiffness of the joints.</summary>
		public Dictionary<int, StiffnessChekData> StiffnesessAxial { get; set; } = new Dictionary<int, StiffnessChekData>();

		/// <summary>The shear transfer of the base plates.</summary>
		public Dictionary<int, BasePlateShearCheckResData> BasePlateShear { get; set; } = new Dictionary<int, BasePlateShearCheckResData>();

		/// <summary>The fatigue checks of the bolts.</summary>
		public Dictionary<int, FatigueBoltCheckResData> FatigueBoltChecks { get; set; } = new Dictionary<int, FatigueBoltCheckResData>();

		/// <summary>The fatigue checks of the anchors.</summary>
		public Dictionary<int, BoltCheckResData> FatigueAnchorChecks { get; set; } = new Dictionary<int, BoltCheckResData>();

		/// <summary>The fatigue checks of the welds.</summary>
		public Dictionary<int, FatigueCheckResData> FatigueWelds { get; set; } = new Dictionary<int, FatigueCheckResData>();
	}

	/// <summary>One line of the summary of the checks: the kind of check (its name), its decisive unity check and status.</summary>
	public class SummaryCheckResData : BaseCheckResData
	{
		/// <summary>The limit state the check belongs to.</summary>
		public enum Context
		{
			ULSCheck,
			SLSCheck,
			Analysis,
		}

		public Context CheckContext { get; set; }
	}

	/// <summary>One buckling shape of the connection: its index and its critical load factor.</summary>
	public class BucklingCheckData : BaseCheckResData
	{
		public int ShapeInx { get; set; }

		/// <summary>The critical load factor (alpha_cr) of the shape.</summary>
		public double BuckligLoadCoefficient { get; set; }
	}

	/// <summary>The fatigue check of a bolt.</summary>
	public class FatigueBoltCheckResData : BaseCheckResData
	{
	}
}
