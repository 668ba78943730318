using ConModeler.ConnectionPlugIn;

namespace PrideZa.Connections.PresentationLogic.Formulas
{
	/// <summary>
	/// Base of the anchor formula generators of each design code: one block of formulas for each resistance and
	/// interaction of an anchor check (steel, concrete cone, pull-out, blow-out, pry-out, edge breakout, stand-off),
	/// each built from the anchor's check result.
	/// </summary>
	public abstract class AnchorageFormulasGenerator : FormulasGenerator
	{
		/// <summary>A note on how the code's anchor checks are calculated, shown before the formulas; none by default.</summary>
		public virtual string GetCalculationInfo() => string.Empty;

		public abstract string GetAnchorSteelTensionResistanceFormula(BoltCheckResData ctx);

		public abstract string GetAnchorSteelShearResistanceFormula(BoltCheckResData ctx);

		public abstract string GetConeTensionBreakOutResistanceFormula(BoltCheckResData ctx);

		public abstract string GetConcretePulloutResistanceFormula(BoltCheckResData ctx);

		public abstract string GetConcreteBlowoutResistanceFormula(BoltCheckResData ctx);

		public abstract string GetConcretePryoutResistanceFormula(BoltCheckResData ctx);

		public abstract string GetShearBreakoutResistanceFormula(BoltCheckResData ctx);

		public abstract string GetTensionShearInteractionFormula(BoltCheckResData ctx);

		/// <summary>The steel part of the interaction, for codes that check steel and concrete apart; a code with one
		/// interaction (<see cref="GetTensionShearInteractionFormula"/>) shows none.</summary>
		public virtual string GetTensionShearSteelInteractionFormula(BoltCheckResData ctx) => string.Empty;

		/// <summary>The concrete part of the interaction, for codes that check steel and concrete apart.</summary>
		public virtual string GetTensionShearConcreteInteractionFormula(BoltCheckResData ctx) => string.Empty;

		public abstract string GetStandOffAnchorAxialTensileCapacityFormula(BoltCheckResData ctx);

		public abstract string GetStandOffAnchorAxialCompressionCapacityFormula(BoltCheckResData ctx);

		public abstract string GetStandOffAnchorShearCapacityFormula(BoltCheckResData ctx);

		public abstract string GetStandOffAnchorBendingCapacityFormula(BoltCheckResData ctx);

		public abstract string GetStandoffSteelLinearInteractionFormula(BoltCheckResData ctx);

		public abstract string GetStandoffConcreteLinearInteractionFormula(BoltCheckResData ctx);
	}
}
