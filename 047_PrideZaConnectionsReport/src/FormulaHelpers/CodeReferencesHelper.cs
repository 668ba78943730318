namespace PrideZa.Connections.Report.FormulaHelpers
{
	/// <summary>Code references the formulas of every design code share, by their key (the key stands for its clause).</summary>
	public static class CodeReferencesHelper
	{
		/// <summary>The reference of the reduced yield strength of high-strength steel (HSS).</summary>
		public static string GetHollowSectionReduction() => PrideZa.SteelCommon.PresentationLogic.CodeReferences.ReferenceCommon.EN_1998_1_6_2_reduction_for_HSS.ToString();
	}
}
