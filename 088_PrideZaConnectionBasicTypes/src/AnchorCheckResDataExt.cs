/*
 * Holds values only: every member is an auto-property with no logic, so nothing checks units,
 * ranges or agreement between related values, and each one reads what a calculator last wrote.
 * Through its base class it also carries the bolt's values, so it serves both as a bolt record and
 * as the IAnchorFormulasContext the anchor formulas read. The checks of an
 * IAnchorResistanceCalculator write their resistances and utilisations here. The anchorage type
 * picks which checks run, so the values of checks that did not run keep what they held, which for
 * a new record is the type's default.
 */
using System.Collections.Generic;
using CI.Connections.Data.Detailing;
using PrideZa.ConnectionBasicTypes.Check.DTO;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// Result record for one anchor check, also its formula context: an anchor is a bolt cast into
	/// concrete, so the record holds the bolt's values and adds those of the anchorage. The steel
	/// checks (tension, shear, bending, bearing), the concrete failures (cone breakout in tension
	/// and shear with their projected areas and factors ψ, pull-out, blow-out, pry-out, splitting),
	/// the stand-off checks of anchors with a gap under the base plate, the anchorage length and
	/// the interactions. Each code's calculator fills its own values, with the code in the name
	/// (_EN, _AISC ...) where codes differ; the others stay 0, false or null.
	/// </summary>
	public class AnchorCheckResDataExt : BoltCheckResDataExt, IAnchorFormulasContext
	{
		public double Abrg { get; set; }

		/// <summary>
		/// Acn and Acn0 are stored apart and no ratio is kept; a reader forming Acn / Acn0 must
		/// allow for Acn0 being 0 when the tension cone was never computed.
		/// </summary>
		public double Acn { get; set; }

		public double Acn0 { get; set; }

		public double Acnb { get; set; }

		public double Acnb0 { get; set; }

		public double Acv { get; set; }

		public double Acv0 { get; set; }

		public double Ah { get; set; }

		public double Alpha_b_EN { get; set; }

		public double Alpha_b_Shear_EN { get; set; }

		public double Alpha_v_EN { get; set; }

		public double AlphaM { get; set; }

		public double AlphaV { get; set; }

		public double Anc { get; set; }

		public double Anc0 { get; set; }

		public bool Anchor { get; set; }

		public double AnchorageLengthDesign { get; set; }

		public double AnchorageLengthMinimum { get; set; }

		public double AnchorageLengthRequired { get; set; }

		public double AnchorAreaRedByThread { get; set; }

		public double AnchorDiamRedByThread { get; set; }

		public BoltInternalForcesShearPlanes AnchorForces { get; set; }

		public double AnchorShearResistance_EnF2vbRd { get; set; }

		/// <summary>
		/// An unset enum reads as its zero member, so a new record cannot tell an unset AnchorType
		/// from that member; the same holds for the other enum values of this record.
		/// </summary>
		public AnchorType AnchorType { get; set; }

		public double AnchorWasherPlateSize { get; set; }

		public bool AreBasePlatesAnchorsOfSameType { get; set; }

		public bool AreMoreWinklersOnOneConcreteBlockAndMoreSurfaces { get; set; }

		/// <summary>
		/// This flag is not tied to the StandOff values further down; setting it does not fill
		/// them, and filling them does not set it.
		/// </summary>
		public bool AreStandOffAnchors { get; set; }

		public double Av { get; set; }

		public double Avc { get; set; }

		public double Avc0 { get; set; }

		public double AxialTensileStrength5Quantile { get; set; }

		public double BasePlateContactTh { get; set; }

		public BasePlateContactType BasePlateContactType { get; set; }

		public double BasePlateTh { get; set; }

		public double BearingForce_Anhor { get; set; }

		public double BearingResistance { get; set; }

		public double BearingResistance_Anchor { get; set; }

		/// <summary>
		/// Stored on its own; nothing here derives it from MomentResistance or UnityCheckBending,
		/// so the three agree only if the calculator sets all of them.
		/// </summary>
		public bool BendingResistanceLimitReached { get; set; }

		public double BoltElongation { get; set; }

		public double BoltMomentForce { get; set; }

		/// <summary>
		/// Null until set; the setter keeps the caller's list itself, so later changes to that list
		/// show in the record, and any count or repeated values are accepted.
		/// </summary>
		public IList<double> BoltMomentForces { get; set; }

		public double BoltShearResistance_EnF1vbRd { get; set; }

		public double BoltShearResistanceAnchor { get; set; }

		public double BoltShearResistanceAnchorLeverArm { get; set; }

		public double C1 { get; set; }

		public double C1blowOut { get; set; }

		public double C2 { get; set; }

		public double C2blowOut { get; set; }

		public double CaMax { get; set; }

		public double CaMin { get; set; }

		public double CaNorm { get; set; }

		public double CaPerp { get; set; }

		public double CaPerpMax { get; set; }

		public double CaReduction { get; set; }

		public double ClearDistanceBetweenAnchors { get; set; }

		public double ClearDistanceToConcreteBlockEdge { get; set; }

		public double CoeffAlpha { get; set; }

		public double CoeffBeta { get; set; }

		public double Coefficient_cd_EN { get; set; }

		public double Coefficient_eta1_EN { get; set; }

		public double Coefficient_eta2_EN { get; set; }

		/// <summary>
		/// Null until set and kept by reference like the lists, so the array's length and contents
		/// are whatever the filling calculator built.
		/// </summary>
		public double[] CoefficientsAlphaForDesignAnchorageLength_EN { get; set; }

		public double CoeffK1ConeBreakOut { get; set; }

		public double CoeffK2CountersunkAnchors { get; set; }

		public double CoeffK2PullOut { get; set; }

		public double CoeffK2StandOff_EN { get; set; }

		public double CoeffK5 { get; set; }

		public double CoeffK6 { get; set; }

		public double CoeffK7 { get; set; }

		public double CoeffK8 { get; set; }

		public double CoeffK9 { get; set; }

		public double CoeffKc { get; set; }

		public double CoeffKcp { get; set; }

		public double CompressionResistance { get; set; }

		public bool ConcreteConeCheckInShearFailed { get; set; }

		/// <summary>
		/// The two cone flags are not derived from UnityCheckConeTensionRes or
		/// UnityCheckConcreteShearBreakOutRes here, so a flag and its unity check can disagree if
		/// only one of them is written.
		/// </summary>
		public bool ConcreteConeCheckInTensionFailed { get; set; }

		public double ConcreteEdgeFailureResistance { get; set; }

		public double ConcretePryOutfailureResistance { get; set; }

		public double ConcretePullOutResistance { get; set; }

		public double ConcreteShearBreakOutResistance { get; set; }

		public ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }

		public double ConeBreakoutResistance { get; set; }

		public double ConnectorE { get; set; }

		/// <summary>
		/// An int that starts at 0, which is also the first index of a list, so 0 alone does not
		/// show whether a critical segment was chosen.
		/// </summary>
		public int CriticalAvcSegmentIndex { get; set; }

		public double CriticalSegmentShearConeBreakoutForce { get; set; }

		public double DesignConcreteTensileStrength { get; set; }

		public double DesignStressOfAnchor { get; set; }

		public DetailingChecksAnchor DetailingChecksAnchor { get; set; }

		public double Distance_e1_EN { get; set; }

		public double Distance_e2_EN { get; set; }

		public double Dnom { get; set; }

		public double ds { get; set; }

		public double E { get; set; }

		public double EccN { get; set; }

		public double EccNb { get; set; }

		public double EccNx { get; set; }

		public double EccNy { get; set; }

		public double EccV { get; set; }

		public double ElasticSectionModulus { get; set; }

		public double Fc { get; set; }

		public double Fcr { get; set; }

		public bool FcrStandOffFstEq { get; set; }

		public double Fe { get; set; }

		public double FtAnc { get; set; }

		public double FtBlowOut { get; set; }

		public double Futa { get; set; }

		public double GammaC_EN { get; set; }

		public double GammaMc_EN { get; set; }

		public double GammaMsShear_EN { get; set; }

		public double GammaMsTension_EN { get; set; }

		/// <summary>
		/// The type is the class shown beside this one; the property is null until a calculator
		/// assigns an instance, so its flags can be read only after a null check.
		/// </summary>
		public GeneralAnchorCheckResData GeneralAnchorCheckResData { get; set; }

		public double GroutTh { get; set; }

		public double Hc { get; set; }

		public double Heff { get; set; }

		public double HeffReduction { get; set; }

		public double Hemb { get; set; }

		public double HookLength { get; set; }

		/// <summary>
		/// The three interaction values are plain doubles with no bound, set separately from the
		/// single checks; a record whose interaction checks did not run reads 0 here.
		/// </summary>
		public double InteractionTensionShearConcrete { get; set; }

		public double InteractionTensionShearSteel { get; set; }

		public double IntegralNormalForce { get; set; }

		public double IntegralShearForce { get; set; }

		public double InteractionTensionShearSteelBasic { get; set; }

		public double Is { get; set; }

		/// <summary>
		/// Not computed from the three anchorage lengths above; it reflects only what the
		/// calculator set, and stays false on a new record.
		/// </summary>
		public bool IsAnchorageLengthSufficient { get; set; }

		public bool IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate { get; set; }

		public bool IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate { get; set; }

		public bool IsCa1ReducedInAvcCalculation { get; set; }

		public bool IsHeffReduced { get; set; }

		public double K1_EN { get; set; }

		public double lambdaA { get; set; }

		public double LcStandOff { get; set; }

		public double le { get; set; }

		public double LeverArm { get; set; }

		public double LeverArmA3 { get; set; }

		public double LeverArmE1 { get; set; }

		public double LeverArmShear { get; set; }

		public double Lf { get; set; }

		public IList<int> ListOfAncAnchorIDs { get; set; }

		/// <summary>
		/// The three ID lists are null until set, kept by reference, and accept any order and
		/// repeated IDs; nothing here ties them to Anc, Avc or the blow-out values.
		/// </summary>
		public IList<int> ListOfAvcAnchorIDs { get; set; }

		public IList<int> ListOfBlowOutAnchorIDs { get; set; }

		public double ModificationFactorForAnchorsInShear { get; set; }

		public double ModificationFactorForAnchorsInTension { get; set; }

		public double MomentResistance { get; set; }

		public double Mrks { get; set; }

		public double Mrks0 { get; set; }

		public double Nb { get; set; }

		public double NblowOut { get; set; }

		public double Ncp { get; set; }

		public double Npr { get; set; }

		public double Nrkc { get; set; }

		/// <summary>
		/// Nrkc and Nrkc0 are kept as separate numbers; no property here recomputes one from the
		/// other or from the areas and ψ factors.
		/// </summary>
		public double Nrkc0 { get; set; }

		public double Nrkcb { get; set; }

		public double Nrkcb0 { get; set; }

		public double NrkcDefault { get; set; }

		public double Nrkp { get; set; }

		public double Nrks { get; set; }

		public double Nsb { get; set; }

		public double Omega { get; set; }

		public double Phi { get; set; }

		public double PhiLRFD { get; set; }

		public double PhiShear { get; set; }

		public double PlasticSectionModulus { get; set; }

		public double PsiAlphaV { get; set; }

		public double PsiCmn { get; set; }

		public double PsiCn { get; set; }

		public double PsiCp { get; set; }

		public double PsiCv { get; set; }

		public double PsiEcn { get; set; }

		public double PsiEcnb { get; set; }

		public double PsiEcNx { get; set; }

		public double PsiEcNy { get; set; }

		public double PsiEcv { get; set; }

		public double PsiEdn { get; set; }

		public double PsiEdv { get; set; }

		public double PsiGnb { get; set; }

		public double PsiHv { get; set; }

		public double PsiMN { get; set; }

		public double PsiRen { get; set; }

		public double PsiRev { get; set; }

		public double PsiSn { get; set; }

		public double PsiSnb { get; set; }

		public double PsiSv { get; set; }

		public double r { get; set; }

		/// <summary>
		/// Null until assigned, like GeneralAnchorCheckResData; a new record reads null here rather
		/// than an object of zeros.
		/// </summary>
		public ReinforcementAnchorCheckResData ReinforcementAnchorCheckResData { get; set; }

		public double ReinforcementK { get; set; }

		public double ResultantCompressionForce { get; set; }

		public double S_AncMax { get; set; }

		public double S_AncMin { get; set; }

		public double SblowOut { get; set; }

		public double ShearBearingLength { get; set; }

		public double ShearBreakOutForce { get; set; }

		public ShearForceTransferMethod ShearForceTransferMethod { get; set; }

		public double SideFaceReduction { get; set; }

		public double Spacing_p1_EN { get; set; }

		public double Spacing_p2_EN { get; set; }

		public double SpacingShearBreakout { get; set; }

		public double SshearBreakout { get; set; }

		/// <summary>
		/// The StandOff values are independent doubles that start at 0; nothing here keeps them
		/// consistent with one another, with GroutTh or with BasePlateTh.
		/// </summary>
		public double StandOffAlpha { get; set; }

		public double StandOffChi { get; set; }

		public double StandOffGap { get; set; }

		public double StandOffLambda { get; set; }

		public double StandOffNcr { get; set; }

		public double StandOffPhi { get; set; }

		public double ThreadReductionFactor { get; set; }

		public double UltimateBondStress { get; set; }

		public double UnityCheckBending { get; set; }

		public double UnityCheckCompression { get; set; }

		public double UnityCheckConcreteEdgefailureRes { get; set; }

		public double UnityCheckConcretePullOutRes { get; set; }

		public double UnityCheckConcreteShearBreakOutRes { get; set; }

		public double UnityCheckConeTensionRes { get; set; }

		public double UnityCheckPryOutfailureResistanceRes { get; set; }

		public double UnityCheckShearRes { get; set; }

		/// <summary>
		/// Each unity check is a separate value; this record takes no maximum over them and sets no
		/// status from them.
		/// </summary>
		public double UnityCheckTensionMax { get; set; }

		public double Vbr { get; set; }

		public double Vrkc { get; set; }

		public double Vrkc0 { get; set; }

		public double Vrkcp { get; set; }

		public double Vrks { get; set; }

		public double Vrks0 { get; set; }

		public double WasherThickness { get; set; }

		public double Wel { get; set; }

		/// <summary>
		/// Wpl and PlasticSectionModulus, like Wel and ElasticSectionModulus, are distinct
		/// properties with no link, so each pair can hold different numbers if a calculator sets
		/// only one.
		/// </summary>
		public double Wpl { get; set; }
	}
}
