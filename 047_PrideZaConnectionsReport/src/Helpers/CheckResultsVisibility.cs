using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.Connections.Report.Helpers;

/// <summary>Whether a check's results are worth a chapter of the report.</summary>
public static class CheckResultsVisibility
{
	/// <summary>
	/// True when any concrete block is loaded (its stress or unity check above zero) or fails; blocks that carry
	/// nothing (e.g. a base plate in tension only) get no chapter.
	/// </summary>
	public static bool ShouldShowConcreteBlocks(IEnumerable<ConcreteBlockCheckResData>? results)
		=> results != null && results.Any(r => r != null && (!r.CheckStatus || r.UnityCheckStress > 0 || r.AverageStress > 0 || r.MaxUnityCheck > 0));
}
