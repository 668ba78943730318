/*
 * Each method picks one of two clause references with a single type test and fetches its text from
 * the provider. The European pair tests for a headed stud and the American pair tests for
 * reinforcement. So ReinforcementHeadedStud cites the steel headed-connector clause under European
 * rules but a supplementary-reinforcement clause under American ones.
 */
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;
using SyneLin.Connections.Data;

namespace PrideZa.Connections.PresentationLogic.CheckTables.Helpers
{
	/// <summary>
	/// The clause an anchor's steel resistance cites, by the kind of anchor: a headed stud is a headed connector of
	/// the steel code (EN 1993-1-8 3.8), the other anchors are fastenings of the concrete code (EN 1992-4, ACI 318).
	/// </summary>
	public static class AnchorsHelper
	{
		/// <summary>
		/// Headed studs cite the same steel clause for tension and shear; only the concrete
		/// references differ between the two.
		/// </summary>
		public static string GetEuropeanTensionResistanceCodeReference(ICodeReferenceProvider codeReferenceProvider, AnchorType anchorType)
			=> IsHeadedStud(anchorType)
				? codeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_3_8_HeadedConnectors)
				: codeReferenceProvider.GetConcrete(ReferenceConcrete.anc);

		public static string GetEuropeanShearResistanceCodeReference(ICodeReferenceProvider codeReferenceProvider, AnchorType anchorType)
			=> IsHeadedStud(anchorType)
				? codeReferenceProvider.GetSteel(ReferenceSteel.EN1993_1_8_2005_3_8_HeadedConnectors)
				: codeReferenceProvider.GetConcrete(ReferenceConcrete.tran);

		/// <summary>
		/// Headed studs get no clause of their own here: HeadedStud and HeadedStudAnchor fall to
		/// SectionD51A.
		/// </summary>
		public static string GetAmericanTensionResistanceCodeReference(ICodeReferenceProvider codeReferenceProvider, AnchorType anchorType)
			=> IsReinforcement(anchorType)
				? codeReferenceProvider.GetConcrete(ReferenceConcrete.ConcreteSupplementaryReinforcementTension)
				: codeReferenceProvider.GetConcrete(ReferenceConcrete.SectionD51A);

		public static string GetAmericanShearResistanceCodeReference(ICodeReferenceProvider codeReferenceProvider, AnchorType anchorType)
			=> IsReinforcement(anchorType)
				? codeReferenceProvider.GetConcrete(ReferenceConcrete.ConcreteSupplementaryReinforcementShear)
				: codeReferenceProvider.GetConcrete(ReferenceConcrete.ACI_318_19_17_7);

		/// <summary>
		/// Only these three values count; any other anchor type cites the concrete code.
		/// </summary>
		private static bool IsHeadedStud(AnchorType anchorType)
			=> anchorType == AnchorType.HeadedStud || anchorType == AnchorType.HeadedStudAnchor || anchorType == AnchorType.ReinforcementHeadedStud;

		/// <summary>
		/// ReinforcementHeadedStud is the one value that passes both this test and IsHeadedStud.
		/// </summary>
		private static bool IsReinforcement(AnchorType anchorType)
			=> anchorType == AnchorType.ReinforcementAnchor || anchorType == AnchorType.ReinforcementHeadedStud;
	}
}
