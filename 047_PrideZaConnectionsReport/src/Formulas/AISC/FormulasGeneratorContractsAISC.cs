/*
 * Seven contracts, one per kind of AISC check, each turning the result data of that check into the
 * text of one of its formulas. Every method takes a check's result record and an
 * IFormulaStringUtil and returns a string. Callers hold only the contract, so they do not depend
 * on which implementation serves a call.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Formulas;

namespace PrideZa.Connections.Report.Formulas.AISC
{
	// The formula generators of the AISC checks come in an LRFD and an ASD form; the AISC generator of each check picks
	// one by the design method of the code edition and calls it through these contracts.

	public interface IBasePlateShearFormulasGeneratorAISC
	{
		string GetBasePlateShearResistanceFormula(BasePlateShearCheckResData ctx, IFormulaStringUtil S);
	}

	/// <summary>
	/// The bolt, slip-resistant bolt and stand-off anchor contracts all read BoltCheckResData, so
	/// one result record feeds the formulas of all three.
	/// </summary>
	public interface IBoltFormulasGeneratorAISC
	{
		string GetBoltBearingResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetBoltShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetBoltTensileResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetBoltTensionPullOutResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetInteractionTensionShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S);
	}

	public interface IConcreteBlockFormulasGeneratorAISC
	{
		string GetConcreteBlockCompressiveResistanceFormula(ConcreteBlockCheckResData ctx, IFormulaStringUtil S);
	}

	public interface IPlatesFormulasGeneratorAISC
	{
		string GetDesignValuesFormulasForFire(PlateCheckResData ctx, IFormulaStringUtil fg);
		string GetDesignYieldStrengthFormula(PlateCheckResData ctx, IFormulaStringUtil fg);
	}

	public interface IShearLugFormulasGeneratorAISC
	{
		/// <summary>
		/// The shear lug formulas read the same BasePlateShearCheckResData as
		/// IBasePlateShearFormulasGeneratorAISC, so one base plate shear result serves both
		/// contracts.
		/// </summary>
		string GetBearingCapacityFormula(BasePlateShearCheckResData ctx, IFormulaStringUtil S);
		string GetShearLugBreakoutCheckFormula(BasePlateShearCheckResData ctx, IFormulaStringUtil S);
	}

	/// <summary>
	/// Three of these members share their names and signatures with IBoltFormulasGeneratorAISC. A
	/// class implementing both interfaces answers each shared name with a single method unless it
	/// implements one of them explicitly.
	/// </summary>
	public interface ISlipResistantBoltFormulasGeneratorAISC
	{
		string GetBoltShearResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetBoltTensileResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetBoltTensionPullOutResistanceFormula(BoltCheckResData ctx, IFormulaStringUtil S);
	}

	public interface IStandOffAnchorFormulasGeneratorAISC
	{
		string GetStandOffAnchorAxialCompressionCapacityFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetStandOffAnchorAxialTensileCapacityFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetStandOffAnchorBendingCapacityFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetStandOffAnchorShearCapacityFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetStandoffConcreteLinearInteractionFormula(BoltCheckResData ctx, IFormulaStringUtil S);
		string GetStandoffSteelLinearInteractionFormula(BoltCheckResData ctx, IFormulaStringUtil S);
	}

	public interface IWeldFormulasGeneratorAISC
	{
		string GetBaseMetalResistanceFormula(WeldCheckResData ctx, IFormulaStringUtil S);
		string GetWeldResistanceFormula(WeldCheckResData ctx, IFormulaStringUtil S);
	}
}
