/*
 * Computes the steel and concrete resistances and unity checks of one anchor for one load case and
 * writes every input, intermediate factor and result into the shared result object `ctx`.
 * `Initialize` must run first. It copies connector, grid, geometry, force and settings data into
 * `ctx` and into the fields the checks read. `ExecuteChecks` then prepares the stand-off checker
 * when the base plate sits on nuts, and hands `this` to the anchorage calculation from the
 * factory, which calls the public check methods. Each check stores its resistance and unity check
 * and reports them to `UnityCheckManager`. The interaction checks read unity checks stored by
 * earlier checks, so they only give meaningful values after those checks have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CI.Analysis;
using CI.Connections.Data;
using CI.Geometry3D;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.ConnectionCalculator.Helpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.DTO;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.Common;
using PrideZa.ConnectionCheck.ConcreteBlocks.ConcreteCone;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor
{
	public class AnchorCalculatorAISC : IAnchorCalculatorAISC
	{
		/// <summary>
		/// Shared result and state object: every check reads its inputs from it and writes its
		/// factors, resistances and unity checks back into it.
		/// </summary>
		private readonly AnchorCheckResDataExt ctx;

		/// <summary>
		/// Chooses edition-dependent behaviour: strength modification factors, the interaction
		/// method, development length formulas and LRFD versus ASD stand-off checks.
		/// </summary>
		private readonly ICodeEditionData codeEditionData;

		/// <summary>
		/// Source of the strength reduction factors, modification factors, breakout check type and
		/// cracked-concrete flag read during `Initialize`.
		/// </summary>
		private readonly SteelUS steelSettings;

		/// <summary>
		/// Supplies the anchorage calculation that `ExecuteChecks` asks to run the resistance
		/// checks against this calculator.
		/// </summary>
		private readonly IAnchorageTypeFactory anchorageTypeFactory;

		/// <summary>
		/// Gets and sets value of connector instance
		/// </summary>
		protected IConnector connector;

		/// <summary>
		/// Gets and sets value of connected fanchor grid instance
		/// </summary>
		protected IOpenAnchorGrid fanchorGrid;

		/// <summary>
		/// Gets and sets value of concrete block
		/// </summary>
		private IConcreteBlock concreteBlock;

		/// <summary>
		/// Gets and sets value of anchor integral force instance
		/// </summary>
		protected IInternalForce integralForce;

		/// <summary>
		/// Gets and sets value of all connect plates
		/// </summary>
		protected IList<IOpenConnectorGridPart> allConnectedPlates;

		/// <summary>
		/// Gets and sets value of edge distances
		/// </summary>
		protected IList<double> edgeDistances;

		/// <summary>
		/// Per-shear-plane anchor forces set by `Initialize`; tension, shear and bearing forces are
		/// derived from them.
		/// </summary>
		private BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes;

		/// <summary>
		/// Anchor geometry set by `Initialize`: effective depth, edge distances, projected areas,
		/// eccentricities and the per-segment shear breakout data.
		/// </summary>
		private AnchorGeometryData anchorGeom;

		/// <summary>
		/// Set only in `ExecuteChecks` and only for stand-off anchors, so the stand-off check
		/// methods depend on that call having happened first.
		/// </summary>
		private IStandOffAnchorSubcodeChecksAISC standOffAnchorSubcodeChecksAISC;

		/// <summary>
		/// Concrete stress data; its resultant normal force and compression centre feed the cone
		/// breakout factor `PsiCmn`.
		/// </summary>
		private ConcreteBlockStressData crtBlockStressData;

		public AnchorCalculatorAISC(AnchorCheckResDataExt ctx, ICodeEditionData codeEditionData, SteelUS steelSettings, IAnchorageTypeFactory anchorageTypeFactory)
		{
			// Only the injected dependencies are validated here; geometry, forces and model
			// objects arrive later through `Initialize`.
			ArgumentNullException.ThrowIfNull(ctx, "ctx");
			ArgumentNullException.ThrowIfNull(codeEditionData, "codeEditionData");
			ArgumentNullException.ThrowIfNull(steelSettings, "steelSettings");
			ArgumentNullException.ThrowIfNull(anchorageTypeFactory, "anchorageTypeFactory");
			this.ctx = ctx;
			this.codeEditionData = codeEditionData;
			this.steelSettings = steelSettings;
			this.anchorageTypeFactory = anchorageTypeFactory;
		}

		/// <summary>
		/// Calculate bolt tension resistance
		/// </summary>
		public void BoltTensionResistanceCheck(bool defaultCalculation = false)
		{
			// Straight, washer plate or hook, and headed stud anchors use `Futa`, while
			// reinforcement anchors use the yield strength `ConnectorFy`. For any other type,
			// `BoltTensionResistance` keeps whatever value it already held.
			if (AnchorTypeExtensions.IsStraightAnchor(ctx.AnchorType) || AnchorTypeExtensions.IsWasherPlateOrHookAnchor(ctx.AnchorType) || AnchorTypeExtensions.IsHeadedStudAnchor(ctx.AnchorType))
			{
				ctx.BoltTensionResistance = GenericCalculatorAISC.GetStraightAnchorTensionResistance(ctx.Phi, ctx.ConnectorTensileArea, ctx.Futa);
			}
			else if (AnchorTypeExtensions.IsReinforcementAnchor(ctx.AnchorType))
			{
				ctx.BoltTensionResistance = GenericCalculatorAISC.GetReinforcementAnchorTensionResistance(ctx.Phi, ctx.ConnectorTensileArea, ctx.ConnectorFy);
			}
			// With `defaultCalculation` set, only the resistance is produced, and no unity check
			// is recorded.
			if (!defaultCalculation)
			{
				ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
				UnityCheckManager.Update(ctx, ctx.UnityCheckTension);
			}
		}

		/// <summary>
		/// Calculate anchor shear resistance
		/// </summary>
		public void AnchorShearResistanceCheck()
		{
			// Straight and washer plate or hook anchors share one formula, headed studs use their
			// own, and reinforcement anchors use yield strength instead of `Futa`.
			if (AnchorTypeExtensions.IsStraightAnchor(ctx.AnchorType) || AnchorTypeExtensions.IsWasherPlateOrHookAnchor(ctx.AnchorType))
			{
				ctx.BoltShearResistanceAnchor = GenericCalculatorAISC.GetStraightAnchorShearResistance(ctx.PhiShear, ctx.ConnectorTensileArea, ctx.Futa);
			}
			else if (AnchorTypeExtensions.IsHeadedStudAnchor(ctx.AnchorType))
			{
				ctx.BoltShearResistanceAnchor = GenericCalculatorAISC.GetHeadedStudAnchorShearResistance(ctx.PhiShear, ctx.ConnectorTensileArea, ctx.Futa);
			}
			else if (AnchorTypeExtensions.IsReinforcementAnchor(ctx.AnchorType))
			{
				ctx.BoltShearResistanceAnchor = GenericCalculatorAISC.GetReinforcementAnchorShearResistance(ctx.PhiShear, ctx.ConnectorTensileArea, ctx.ConnectorFy);
			}
			// Uses the largest shear-plane force taken in `ExtractTensionShearForces`, so the most
			// loaded plane governs.
			ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
			UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.AnchorShear);
		}

		/// <summary>
		/// Calculate anchor shear resistance for lever arm
		/// </summary>
		public void AnchorShearResistanceCheckLeverArm()
		{
			// Only straight and washer plate or hook anchors get a nonzero base value here; for
			// other types the resistance stays 0.0.
			double shearResistance = 0.0;
			if (AnchorTypeExtensions.IsStraightAnchor(ctx.AnchorType) || AnchorTypeExtensions.IsWasherPlateOrHookAnchor(ctx.AnchorType))
			{
				shearResistance = GenericCalculatorAISC.GetStraightAnchorShearResistance(ctx.PhiShear, ctx.ConnectorTensileArea, ctx.Futa);
			}
			// The base shear resistance is reduced to 80 percent in the lever arm case, e.g. 100
			// kN becomes 80 kN.
			ctx.BoltShearResistanceAnchor = 0.8 * shearResistance;
			ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
			UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.AnchorShear);
		}

		private double ConeTensionBreakoutResistanceCheckBase()
		{
			// The geometry values are copied into `ctx` first, so they are reported even when the
			// check stops on a negative effective depth.
			ctx.ListOfAncAnchorIDs = anchorGeom.ListOfAncAnchorIDs;
			ctx.Heff = anchorGeom.Heff;
			// Any nonzero reduction marks `Heff` as reduced.
			ctx.IsHeffReduced = !(anchorGeom.HeffReduction == 0.0);
			ctx.HeffReduction = anchorGeom.HeffReduction;
			ctx.CaMin = anchorGeom.CaMin;
			ctx.CaMax = anchorGeom.CaMax;
			ctx.S_AncMax = Math.Max(anchorGeom.SxAnc, anchorGeom.SyAnc);
			ctx.FtAnc = anchorGeom.Ft;
			ctx.ResultantCompressionForce = crtBlockStressData.NormalForceResultant;
			// A negative effective depth cannot form a cone, so the check is flagged as failed and
			// NaN flows into the resistance and unity check.
			if (ctx.Heff < 0.0)
			{
				ctx.ConcreteConeCheckInTensionFailed = true;
				return double.NaN;
			}
			// Eccentricity factor per axis, e.g. eNx = 0.06 and Heff = 0.2 give 1 / (1 + 0.04 /
			// 0.2) = 1 / 1.2 ≈ 0.833; the two axis factors are multiplied.
			ctx.PsiEcNx = 1.0 / (1.0 + 2.0 * anchorGeom.eNx / 3.0 / ctx.Heff);
			ctx.PsiEcNy = 1.0 / (1.0 + 2.0 * anchorGeom.eNy / 3.0 / ctx.Heff);
			ctx.PsiEcn = ctx.PsiEcNx * ctx.PsiEcNy;
			ctx.EccNx = anchorGeom.eNx;
			ctx.EccNy = anchorGeom.eNy;
			ctx.EccN = Math.Sqrt(Math.Pow(anchorGeom.eNx, 2.0) + Math.Pow(anchorGeom.eNy, 2.0));
			ctx.PsiEdn = GetCoefficientPsiEdn(anchorGeom.CaMin, ctx.Heff);
			ctx.CoeffKc = GetCoefficientKc(ctx.AnchorType);
			ctx.Anc0 = GetProjectedFailureAreaOfSingleAnchor(ctx.Heff);
			ctx.Anc = anchorGeom.Anc;
			ctx.Nb = GetBasicSingleAnchorBreakoutStrength(ctx.AnchorType, anchorGeom.Heff, ctx.lambdaA, ctx.Fc, ctx.CoeffKc);
			double modificationFactor = 1.0;
			double psiCmn = 1.0;
			// When the code edition uses strength modification factors, both the tension
			// modification factor and `PsiCmn` enter the product; otherwise both stay 1.0.
			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				modificationFactor = ctx.ModificationFactorForAnchorsInTension;
				psiCmn = GetModificationFactorPsiCmn();
				ctx.PsiCmn = psiCmn;
			}
			// Scales the single-anchor strength `Nb` by the ratio of projected areas `Anc / Anc0`
			// and by all modification factors; `Phi` is applied by the caller.
			return ctx.Anc / ctx.Anc0 * modificationFactor * ctx.PsiEcn * ctx.PsiEdn * ctx.PsiCn * psiCmn * ctx.Nb;
		}

		private static double GetCoefficientPsiEdn(double caMin, double heff)
		{
			// Edge factor capped at 1.0, reached once caMin ≥ 1.5·heff; e.g. caMin = 0.15 and heff
			// = 0.2 give 0.7 + 0.3 · 0.5 = 0.85.
			return Math.Min(0.7 + 0.3 * caMin / 1.5 / heff, 1.0);
		}

		private static double GetCoefficientKc(AnchorType anchorType)
		{
			// Gives 10 for cast-in anchors and 7 for all other anchor types.
			return (!AnchorTypeExtensions.IsCastInAnchor(anchorType)) ? 7 : 10;
		}

		private static double GetProjectedFailureAreaOfSingleAnchor(double heff)
		{
			// The projected area of an isolated anchor is a square of side 3·heff, e.g. heff = 0.2
			// gives 9 · 0.04 = 0.36.
			return 9.0 * Math.Pow(heff, 2.0);
		}

		private static double GetBasicSingleAnchorBreakoutStrength(AnchorType anchorType, double heff, double lambdaA, double fc, double coefficientKc)
		{
			// The concrete strength is divided by 1e6 and heff scaled by 1000 before the power is
			// taken. The default formula uses heff^1.5 with `coefficientKc`, and the alternative
			// uses heff^(5/3) with 3.9. For example, kc = 10, λ = 1, fc = 30e6 and heff = 0.2 give
			// 10 · 5.477 · 200^1.5 ≈ 154,900.
			if (!GenericCalculatorAISC.UseAlternativeEquationForBasicBreakoutStrengthInTension(anchorType, heff))
			{
				return coefficientKc * lambdaA * Math.Sqrt(fc / 1000000.0) * Math.Pow(heff * 1000.0, 1.5);
			}
			return 3.9 * lambdaA * Math.Sqrt(fc / 1000000.0) * Math.Pow(heff * 1000.0, 5.0 / 3.0);
		}

		private double GetModificationFactorPsiCmn()
		{
			// With a gap contact type this factor is not applied and stays 1.0.
			if (BasePlateContactTypeExtensions.IsBasePlateContactGap(ctx.BasePlateContactType))
			{
				return 1.0;
			}
			// The lever arm is stored in `ctx` for reporting before the test that may make the
			// factor 1.0.
			ctx.LeverArm = CalculatorUtil.GetDistanceBetweenAnchorsTensileCenterAndConcreteCompressionCenter(fanchorGrid, crtBlockStressData, anchorGeom);
			if (GenericCalculatorAISC.ShouldBeFactorPsiCmnConsideredAsOne(ctx.CaMin, ctx.Heff, ctx.ResultantCompressionForce, ctx.FtAnc, ctx.LeverArm))
			{
				return 1.0;
			}
			// Decreases as the lever arm grows and never drops below 1.0, e.g. lever arm 0.1 and
			// Heff 0.2 give max(2 − 0.5, 1) = 1.5.
			return Math.Max(2.0 - ctx.LeverArm / ctx.Heff, 1.0);
		}

		/// <summary>
		/// Calculate concrete cone tension breakout resistance
		/// </summary>
		public void ConeTensionBreakoutResistanceCheck()
		{
			// `Phi` multiplies the unfactored base result; a NaN base from a negative Heff makes
			// both the resistance and the unity check NaN.
			ctx.ConeBreakoutResistance = ctx.Phi * ConeTensionBreakoutResistanceCheckBase();
			// Compares the anchor-group tension force `FtAnc`, not the single-anchor force,
			// against the group cone resistance.
			ctx.UnityCheckConeTensionRes = ctx.FtAnc / ctx.ConeBreakoutResistance;
			UnityCheckManager.Update(ctx, ctx.UnityCheckConeTensionRes);
		}

		/// <summary>
		/// Calculate anchor concrete pull out resistance
		/// </summary>
		public void ConcretePullOutResistanceCheck()
		{
			// Reinforcement anchors are checked through development length: resistance is φ·As·Fy
			// scaled by available over required length. For example, 0.3 available against 0.6
			// required gives half of φ·As·Fy.
			if (AnchorTypeExtensions.IsReinforcementAnchor(ctx.AnchorType))
			{
				double developmentLength = GetDevelopmentLength();
				// The available length adds half a bar diameter to the embedment length `Hemb`.
				double availableLength = ctx.Hemb + ctx.ConnectorDiameter * 0.5;
				// Writes into `ReinforcementAnchorCheckResData`, which `Initialize` creates only
				// for reinforcement anchors.
				ctx.ReinforcementAnchorCheckResData.RequiredDevelopmentLength = developmentLength;
				ctx.ConcretePullOutResistance = ctx.Phi * ctx.ConnectorTensileArea * ctx.ConnectorFy * availableLength / developmentLength;
			}
			else
			{
				double modificationFactor = 1.0;
				if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
				{
					modificationFactor = ctx.ModificationFactorForAnchorsInTension;
				}
				if (AnchorTypeExtensions.IsHookAnchor(ctx.AnchorType))
				{
					ctx.HookLength = GetAnchorHookLength(connector, fanchorGrid);
					// Hook bearing strength uses the hook length from `GetAnchorHookLength`, which
					// is capped at 4.5 diameters.
					ctx.Npr = 0.9 * ctx.Fc * ctx.HookLength * ctx.ConnectorDiameter;
					ctx.ConcretePullOutResistance = ctx.Phi * modificationFactor * ctx.PsiCp * ctx.Npr;
				}
				else
				{
					// Headed and washer plate anchors bear on `Abrg`, computed in
					// `SetWasherPlatesProperties`.
					ctx.Npr = 8.0 * ctx.Abrg * ctx.Fc;
					ctx.ConcretePullOutResistance = ctx.Phi * modificationFactor * ctx.PsiCp * ctx.Npr;
				}
			}
			// Clamped at 0, so a compressed anchor (negative tension force) reports 0 instead of a
			// negative ratio.
			ctx.UnityCheckConcretePullOutRes = Math.Max(ctx.BoltTensionForce / ctx.ConcretePullOutResistance, 0.0);
			UnityCheckManager.Update(ctx, ctx.UnityCheckConcretePullOutRes);
		}

		private double GetDevelopmentLength()
		{
			double developmentLengthCaseA = GetDevelopmentLengthCaseA();
			double minimumLengthByDiameter = 8.0 * ctx.ConnectorDiameter;
			double minimumLength = SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.InchesToMeters(6.0);
			// Takes the largest of the computed length, 8 diameters and 6 inches, e.g. d = 0.025 m
			// gives 8d = 0.2 m, which exceeds 6 in = 0.1524 m.
			return new double[3] { developmentLengthCaseA, minimumLengthByDiameter, minimumLength }.Max();
		}

		private double GetDevelopmentLengthCaseA()
		{
			// λ is 0.75 when the concrete block's unit mass classifies it as lightweight,
			// otherwise 1.0; the epoxy factor is fixed at 1.2.
			double lambda = ((!GenericCalculatorAISC.IsLightWeightConcrete(((IMaterial)fanchorGrid.ConcreteBlock.Material).UnitMass)) ? 1.0 : 0.75);
			double psiEpoxy = 1.2;
			// Clear cover is the minimum edge distance minus half the bar diameter.
			double minConcreteCover = anchorGeom.CaMin - 0.5 * ctx.ConnectorDiameter;
			double DevelopmentLengthEdition2014()
			{
				// The cover factor drops to 0.7 only when the cover is at least 2.5 in and the bar
				// is at most 1.375 in; the confining factor stays 1.0.
				double psiCover = ((minConcreteCover >= SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.InchesToMeters(2.5) && ctx.ConnectorDiameter <= SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.InchesToMeters(1.375)) ? 0.7 : 1.0);
				double psiConfining = 1.0;
				ctx.ReinforcementAnchorCheckResData.FactorPsiCover = psiCover;
				ctx.ReinforcementAnchorCheckResData.FactorPsiConfiningReinforcement = psiConfining;
				return 0.24 * ctx.ConnectorFy / 1000000.0 * psiEpoxy * psiCover * psiConfining / (lambda * Math.Sqrt(ctx.Fc / 1000000.0)) * ctx.ConnectorDiameter;
			}
			double DevelopmentLengthEdition2019()
			{
				// Here the same cover and size condition selects 1.0, and failing it gives 1.25;
				// the confining factor is 1.6.
				double factor = ((minConcreteCover >= SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.InchesToMeters(2.5) && ctx.ConnectorDiameter <= SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.InchesToMeters(1.375)) ? 1.0 : 1.25);
				double psiConfining = 1.6;
				double psi = SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.PascalToPsi(ctx.Fc);
				// Concrete strength factor in psi, capped at 1.0, e.g. 4000 psi gives 4000 / 15000
				// + 0.6 ≈ 0.867, while 6000 psi gives 1.0.
				double psiConcreteStrength = Math.Min(1.0, psi / 15000.0 + 0.6);
				ctx.ReinforcementAnchorCheckResData.FactorPsiCover = factor;
				ctx.ReinforcementAnchorCheckResData.FactorPsiConfiningReinforcement = psiConfining;
				ctx.ReinforcementAnchorCheckResData.FactorPsiConcreteStrength = psiConcreteStrength;
				// Diameter is scaled by 1000 before the 1.5 power and the result divided by 1000
				// to return to the original length unit.
				return ctx.ConnectorFy / 1000000.0 * psiEpoxy * factor * psiConfining * psiConcreteStrength / (23.0 * lambda * Math.Sqrt(ctx.Fc / 1000000.0)) * Math.Pow(ctx.ConnectorDiameter * 1000.0, 1.5) / 1000.0;
			}
			double DevelopmentLengthEdition2025()
			{
				// Reuses the 2014 formula, so the 2014 cover and confining factors are also
				// written into the result data.
				double psiSize = GetPsiSizeFactor();
				ctx.ReinforcementAnchorCheckResData.FactorPsiSize = psiSize;
				return psiSize * DevelopmentLengthEdition2014();
			}
			ctx.ReinforcementAnchorCheckResData.FactorLambdaLightweight = lambda;
			ctx.ReinforcementAnchorCheckResData.FactorPsiEpoxy = psiEpoxy;
			// Any edition other than the three handled ones throws `SwitchExpressionException`.
			return codeEditionData.ConcreteEdition switch
			{
				ConcreteCodeEdition.Edition2014 => DevelopmentLengthEdition2014(), 
				ConcreteCodeEdition.Edition2019 => DevelopmentLengthEdition2019(), 
				ConcreteCodeEdition.Edition2025 => DevelopmentLengthEdition2025(), 
				_ => throw new SwitchExpressionException(codeEditionData.ConcreteEdition), 
			};
		}

		private double GetPsiSizeFactor()
		{
			// Bracketed by diameter, e.g. 0.03 m (about 1.18 in) lies above 1.125 in and below
			// 1.375 in, so the factor is 1.15.
			if (ctx.ConnectorDiameter <= SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.InchesToMeters(1.125))
			{
				return 1.0;
			}
			if (ctx.ConnectorDiameter <= SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.InchesToMeters(1.375))
			{
				return 1.15;
			}
			if (ctx.ConnectorDiameter <= SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.InchesToMeters(1.75))
			{
				return 1.3;
			}
			return 1.5;
		}

		private static double GetAnchorHookLength(IConnector connector, IOpenAnchorGrid fanchorGrid)
		{
			// `AnchorHookLength` is treated as a multiple of diameter and capped at 4.5, e.g. 6
			// with d = 0.02 gives 4.5 · 0.02 = 0.09.
			return Math.Min(fanchorGrid.AnchorHookLength, 4.5) * connector.Properties.Diameter;
		}

		/// <summary>
		/// Calculate anchor side face blow out resistance
		/// </summary>
		public void ConcreteSideFaceBlowOutResistanceCheck()
		{
			ctx.S_AncMin = CalculatorUtil.GetMinimumSpacingBetweenAnchorsForSidefaceBlowoutCalculation(anchorGeom);
			ctx.CaMax = anchorGeom.CaMax;
			ctx.CaMin = anchorGeom.CaMin;
			// The edge ratio factor is clamped to [0.5, 1.0], e.g. caMax = 0.3 and caMin = 0.1
			// give (1 + 3) / 4 = 1.0.
			double edgeReduction = Math.Max(Math.Min((1.0 + anchorGeom.CaMax / anchorGeom.CaMin) / 4.0, 1.0), 0.5);
			// Spacing factor capped at 1.0, e.g. S = 0.3 and caMin = 0.1 give (1 + 0.5) / 2 =
			// 0.75; the smaller of the two factors is used.
			double spacingReduction = Math.Min((1.0 + ctx.S_AncMin / 6.0 / anchorGeom.CaMin) / 2.0, 1.0);
			ctx.SideFaceReduction = Math.Min(edgeReduction, spacingReduction);
			double modificationFactor = 1.0;
			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				modificationFactor = ctx.ModificationFactorForAnchorsInTension;
			}
			// `Phi` and the modification factor are already inside `Nsb`, so
			// `ConcreteEdgeFailureResistance` needs only the side face reduction.
			ctx.Nsb = ctx.Phi * modificationFactor * 13.2855486740278 * anchorGeom.CaMin * Math.Sqrt(ctx.Abrg) * Math.Sqrt(ctx.Fc / 1000000.0) * 1000000.0;
			ctx.ConcreteEdgeFailureResistance = ctx.SideFaceReduction * ctx.Nsb;
			// As in the pull-out check, a compressed anchor gives a unity check of 0.
			ctx.UnityCheckConcreteEdgefailureRes = Math.Max(ctx.BoltTensionForce / ctx.ConcreteEdgeFailureResistance, 0.0);
			UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteEdgefailureRes);
		}

		/// <summary>
		/// Calculate concrete shear breakout resistance
		/// </summary>
		public void ConcreteShearBreakOutResistanceCheck()
		{
			// Resetting to 0 lets the loop below keep the worst segment: details are recorded only
			// when a segment's ratio exceeds the current maximum.
			ctx.UnityCheckConcreteShearBreakOutRes = 0.0;
			ctx.ShearBearingLength = Math.Min(ctx.Hemb, 8.0 * connector.Properties.Diameter);
			// `TryGetValue` leaves these null when the load case has no entry.
			anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out var segmentForces);
			anchorGeom.IsLoadCaseGridTooDistantFromSegment.TryGetValue(ctx.LoadCaseId, out var distantSegments);
			anchorGeom.AvcAreas.TryGetValue(ctx.LoadCaseId, out var avcAreas);
			Vector3D normalVector = ConcreteBlockCalculatorHelper.GetCrtBlockNormVec(concreteBlock);
			double modificationFactor = 1.0;
			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				modificationFactor = ctx.ModificationFactorForAnchorsInShear;
			}
			foreach (KeyValuePair<ISegment3D, double> segment in segmentForces)
			{
				// Segments with no force, or listed as too distant from the grid for this load
				// case, do not govern.
				if (segment.Value == 0.0 || (distantSegments != null && distantSegments.Contains(segment.Key)))
				{
					continue;
				}
				// If no anchor id list is found for this segment and anchor, the segment is
				// skipped.
				IList<int> anchorIds = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.ListOfAvcAnchorIDs, segment.Key, ctx.Id);
				if (anchorIds == null)
				{
					continue;
				}
				ShearBreakoutAreaSegmentAnchorGroup anchorGroup = CalculatorUtil.GetSegmentDictionaryValue(avcAreas, segment.Key, ctx.Id);
				double avcArea = anchorGroup.AvcArea;
				double caNorm = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaNorm, segment.Key);
				double caReduction = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaReductionsPerLoadCase, segment.Key, ctx.LoadCaseId);
				// The edge distance toward the segment is reduced per load case; if it turns
				// negative, the check is flagged as failed with NaN resistance. The method then
				// returns without reporting to `UnityCheckManager`.
				caNorm -= caReduction;
				if (caNorm < 0.0)
				{
					ctx.ConcreteConeCheckInShearFailed = true;
					ctx.ConcreteShearBreakOutResistance = double.NaN;
					return;
				}
				double caPerp = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerp, segment.Key);
				double caPerpMax = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerpMax, segment.Key);
				double eccentricity = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.GridLoadCaseIntegralForceEccentricities, segment.Key, ctx.LoadCaseId);
				Vector3D shearForce = CalculatorUtil.ExtractShearBreakOutForce(anchorGroup, segment.Key, ctx.LoadCaseId, anchorIds);
				double magnitude = shearForce.Magnitude;
				double alphaV = ConcreteBlockCalculatorHelper.CalculateShearBreakoutAlphaV(shearForce, segment.Key, normalVector);
				double spacing = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.Spacings, segment.Key);
				// The reported critical segment index is the position of the key in the
				// dictionary's enumeration order.
				int segmentIndex = segmentForces.Keys.ToList().IndexOf(segment.Key);
				double psiEcv = 1.0 / (1.0 + 2.0 * eccentricity / 3.0 / caNorm);
				double psiEdv = Math.Min(0.7 + 0.3 * caPerp / 1.5 / caNorm, 1.0);
				// Depth factor of at least 1.0, e.g. caNorm = 0.4 and Hc = 0.5 give sqrt(1.2) ≈
				// 1.095.
				double psiHv = Math.Max(1.0, Math.Sqrt(1.5 * caNorm / ctx.Hc));
				// Load angle factor: 1.0 for a shear force at α = 0, and sqrt(1 / 0.25) = 2.0 at α
				// = 90°.
				double psiAlphaV = Math.Sqrt(1.0 / (Math.Pow(Math.Cos(alphaV), 2.0) + Math.Pow(0.5 * Math.Sin(alphaV), 2.0)));
				// Area of a single anchor's breakout cone: 4.5·caNorm², e.g. caNorm = 0.2 gives
				// 0.18.
				double avc0 = 4.5 * Math.Pow(caNorm, 2.0);
				double vbrByBearingLength = 0.581242749699657 * Math.Pow(ctx.ShearBearingLength / ctx.ConnectorDiameter, 0.2) * ctx.lambdaA * Math.Sqrt(connector.Properties.Diameter) * Math.Sqrt(ctx.Fc / 1000000.0) * Math.Pow(caNorm, 1.5) * 1000000.0;
				double vbrLimit = 3.7 * ctx.lambdaA * Math.Sqrt(ctx.Fc / 1000.0) * Math.Pow(caNorm, 1.5) * 1000.0;
				// The basic breakout strength is the smaller of the bearing-length expression and
				// the limit expression.
				double vbr = Math.Min(vbrByBearingLength, vbrLimit);
				double resistance = ctx.PhiShear * avcArea / avc0 * modificationFactor * psiEcv * psiEdv * ctx.PsiCv * psiHv * psiAlphaV * vbr;
				double unityCheck = magnitude / resistance;
				if (unityCheck > ctx.UnityCheckConcreteShearBreakOutRes)
				{
					ctx.Avc = avcArea;
					ctx.Avc0 = avc0;
					ctx.EccV = eccentricity;
					ctx.SpacingShearBreakout = spacing;
					ctx.CaNorm = caNorm;
					ctx.CaPerp = caPerp;
					ctx.CaPerpMax = caPerpMax;
					ctx.CaReduction = caReduction;
					ctx.PsiEcv = psiEcv;
					ctx.AlphaV = alphaV;
					ctx.PsiAlphaV = psiAlphaV;
					ctx.PsiEdv = psiEdv;
					ctx.PsiHv = psiHv;
					ctx.Vbr = vbr;
					ctx.ConcreteShearBreakOutResistance = resistance;
					ctx.UnityCheckConcreteShearBreakOutRes = unityCheck;
					ctx.CriticalAvcSegmentIndex = segmentIndex;
					ctx.ListOfAvcAnchorIDs = anchorIds;
					ctx.CriticalSegmentShearConeBreakoutForce = magnitude;
					if (anchorGeom.IsCa1Reduced.TryGetValue(segment.Key, out var isCa1Reduced))
					{
						ctx.IsCa1ReducedInAvcCalculation = isCa1Reduced;
					}
				}
			}
			UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteShearBreakOutRes, UnityCheckType.AnchorShear);
		}

		/// <summary>
		/// Calculate concrete shear pry out resistance
		/// </summary>
		public void ConcreteShearPryOutResistanceCheck()
		{
			// Pry-out uses the default geometry (`DefaultCaMin`, `DefaultHeff`, `DefaultAnc`) with
			// no eccentricity factor, unlike the load-case cone breakout check.
			double coefficientPsiEdn = GetCoefficientPsiEdn(anchorGeom.DefaultCaMin, anchorGeom.DefaultHeff);
			double projectedFailureAreaOfSingleAnchor = GetProjectedFailureAreaOfSingleAnchor(anchorGeom.DefaultHeff);
			double psiEcn = 1.0;
			double coefficientKc = GetCoefficientKc(ctx.AnchorType);
			double basicSingleAnchorBreakoutStrength = GetBasicSingleAnchorBreakoutStrength(ctx.AnchorType, anchorGeom.DefaultHeff, ctx.lambdaA, ctx.Fc, coefficientKc);
			ctx.Ncp = anchorGeom.DefaultAnc / projectedFailureAreaOfSingleAnchor * psiEcn * coefficientPsiEdn * ctx.PsiCn * basicSingleAnchorBreakoutStrength;
			// The pry-out coefficient is 1 for effective depth below 2.5 in (0.0635 m) and 2
			// otherwise.
			ctx.CoeffKcp = ((anchorGeom.DefaultHeff < SyneLin.ConnectionCalculator.Rules.GenericCalculatorCommon.InchesToMeters(2.5)) ? 1 : 2);
			ctx.ConcretePryOutfailureResistance = ctx.PhiShear * ctx.CoeffKcp * ctx.Ncp;
			anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out var segmentForces);
			// The acting force is the grid's integral shear over the critical segments, not the
			// single-anchor shear force.
			ctx.ShearBreakOutForce = ConcreteBlockCalculatorHelper.CalculateGridIntegralShearForce(segmentForces);
			ctx.UnityCheckPryOutfailureResistanceRes = ctx.ShearBreakOutForce / ctx.ConcretePryOutfailureResistance;
			UnityCheckManager.Update(ctx, ctx.UnityCheckPryOutfailureResistanceRes, UnityCheckType.AnchorShear);
		}

		/// <summary>
		/// Calculate anchor bearing resistance
		/// </summary>
		public void AnchorBearingResistanceCheck()
		{
			DecisivePlate decisivePlate = DecisivePlate.NotDetermined;
			double minRatio = double.MaxValue;
			// `edgeDistances[i]` and `ctx.BoltBearForces[i]` are read by the same index as
			// `allConnectedPlates`, so all three lists must be aligned per plate.
			for (int i = 0; i < allConnectedPlates.Count; i++)
			{
				double edgeDistance = edgeDistances[i];
				IOpenPlate plate = allConnectedPlates[i].Plate;
				DecisivePlate candidatePlate = DecisivePlate.FromPlate(plate, ConnectorCalculatorHelper.IsHoleInPlateSlotted(connector, plate));
				// Resistance is the smaller of the edge and diameter terms, with lower factors for
				// slotted holes. For example, t = 0.02, edge 0.03 and d = 0.024 give 1.2 · 0.03 =
				// 0.036 against 2.4 · 0.024 = 0.0576 (times t·Fu), so the edge term governs.
				double edgeResistance = ((candidatePlate.IsHoleSlotted ? 1.0 : 1.2) * edgeDistance * candidatePlate.Thickness * candidatePlate.UltimateStrength);
				double diameterResistance = ((candidatePlate.IsHoleSlotted ? 2.0 : 2.4) * ctx.ConnectorDiameter * candidatePlate.Thickness * candidatePlate.UltimateStrength);
				double bearingResistance = ((edgeResistance < diameterResistance) ? edgeResistance : diameterResistance);
				// The plate with the smallest ratio of resistance to force is decisive; the stored
				// resistance is then multiplied by `PhiBearing`.
				if (bearingResistance / ctx.BoltBearForces[i] < minRatio)
				{
					minRatio = bearingResistance / ctx.BoltBearForces[i];
					ctx.BearingResistance = bearingResistance * ctx.PhiBearing;
					ctx.BearingForce = ctx.BoltBearForces[i];
					ctx.BearingCriticalDist = edgeDistance;
					decisivePlate = candidatePlate;
					ctx.Dnom = ctx.ConnectorDiameter;
				}
			}
			// Only the decisive plate data is stored; this method reports no unity check to
			// `UnityCheckManager`.
			ctx.BearingDecisivePlate = decisivePlate;
		}

		/// <summary>
		/// Calculate stand-off tensile capacity
		/// </summary>
		/// <param name="defaultCalculation">Do we want to calculate the default calculation ?</param>
		public void StandOffTensileCapacityCheck(bool defaultCalculation = false)
		{
			// Requires `ExecuteChecks` to have created the stand-off checker; the checker is what
			// produces `BoltTensionResistance` here.
			standOffAnchorSubcodeChecksAISC.StandOffTensileCapacityCheck(ctx);
			if (!defaultCalculation)
			{
				// The absolute value lets a compressed stand-off anchor be checked as well.
				ctx.UnityCheckTension = Math.Abs(ctx.BoltTensionForce) / ctx.BoltTensionResistance;
				UnityCheckManager.Update(ctx, ctx.UnityCheckTension);
			}
		}

		/// <summary>
		/// Calculate stand-off compression capacity
		/// </summary>
		/// <param name="defaultCalculation">Do we want to calculate the default calculation ?</param>
		public void StandOffCompressionCapacity(bool defaultCalculation = false)
		{
			standOffAnchorSubcodeChecksAISC.StandOffCompressionCapacity(ctx);
			if (!defaultCalculation)
			{
				// The magnitude of the axial force is compared with the compression resistance,
				// and the result is reported under the bending category.
				ctx.UnityCheckCompression = Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance;
				UnityCheckManager.Update(ctx, ctx.UnityCheckCompression, UnityCheckType.Bending);
			}
		}

		/// <summary>
		/// Calculate stand-off shear capacity
		/// </summary>
		public void StandOffShearCapacityCheck()
		{
			standOffAnchorSubcodeChecksAISC.StandOffShearCapacityCheck(ctx);
			ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
			UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.AnchorShear);
		}

		/// <summary>
		/// Calculate stand-off bending capacity
		/// </summary>
		public void StandOffBendingCapacityCheck()
		{
			standOffAnchorSubcodeChecksAISC.StandOffBendingCapacityCheck(ctx);
			// `BoltMomentForce` comes from `SetStandOffProperties`: the largest shear force times
			// the stand-off gap.
			ctx.UnityCheckBending = ctx.BoltMomentForce / ctx.MomentResistance;
			UnityCheckManager.Update(ctx, ctx.UnityCheckBending, UnityCheckType.Bending);
		}

		/// <summary>
		/// Calculate interaction tension/shear check
		/// </summary>
		public void InteractionTensionShearCheck()
		{
			// Editions that check concrete and steel independently take the larger of a quadratic
			// steel interaction and a 5/3-power concrete interaction. Other editions apply the 5/3
			// power to the overall maximum tension and shear ratios, e.g. 0.6 and 0.6 give about
			// 0.427 + 0.427 = 0.854.
			if (GenericCalculatorAISC.ShouldCheckConcreteAndSteelInteractionIndependently(codeEditionData))
			{
				InteractionTensionShearSteelBasicCheck();
				InteractionTensionShearConcreteCheck();
				ctx.InteractionTensionShear = Math.Max(ctx.InteractionTensionShearSteelBasic, ctx.InteractionTensionShearConcrete);
			}
			else
			{
				ctx.InteractionTensionShear = Math.Pow(ctx.UnityCheckTensionMax, 5.0 / 3.0) + Math.Pow(ctx.UnityCheckShearMax, 5.0 / 3.0);
			}
			UnityCheckManager.Update(ctx, ctx.InteractionTensionShear, UnityCheckType.Bending);
		}

		private void InteractionTensionShearSteelBasicCheck()
		{
			// Negative tension ratios are clamped to 0 so compression does not reduce the sum,
			// e.g. 0.6 and 0.5 give 0.36 + 0.25 = 0.61.
			ctx.InteractionTensionShearSteelBasic = Math.Pow(Math.Max(ctx.UnityCheckTension, 0.0), 2.0) + Math.Pow(ctx.UnityCheckShearRes, 2.0);
			UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteelBasic, UnityCheckType.Bending);
		}

		public void InteractionTensionShearSteelCheck()
		{
			// Linear axial plus bending sum: tension uses the tension resistance, while
			// compression uses the absolute force against the compression resistance.
			ctx.InteractionTensionShearSteel = ((ctx.BoltTensionForce > 0.0) ? (ctx.BoltTensionForce / ctx.BoltTensionResistance + ctx.BoltMomentForce / ctx.MomentResistance) : (Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance + ctx.BoltMomentForce / ctx.MomentResistance));
			UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteel, UnityCheckType.Bending);
		}

		public void InteractionTensionShearConcreteCheck()
		{
			// The worst concrete tension ratio (cone, pull-out, side face) and worst concrete
			// shear ratio (breakout, pry-out) are taken after invalid values are removed. This
			// covers NaN from failed cone checks.
			double tensionUnityCheck = UnityCheckManager.RemoveInvalidValuesAndGetMaxUnityCheck(new List<double>(3) { ctx.UnityCheckConeTensionRes, ctx.UnityCheckConcretePullOutRes, ctx.UnityCheckConcreteEdgefailureRes });
			double shearUnityCheck = UnityCheckManager.RemoveInvalidValuesAndGetMaxUnityCheck(new List<double>(2) { ctx.UnityCheckConcreteShearBreakOutRes, ctx.UnityCheckPryOutfailureResistanceRes });
			ctx.InteractionTensionShearConcrete = Math.Pow(tensionUnityCheck, 5.0 / 3.0) + Math.Pow(shearUnityCheck, 5.0 / 3.0);
			UnityCheckManager.Update(ctx, ctx.InteractionTensionShearConcrete, UnityCheckType.Bending);
		}

		private void GetSetupValues()
		{
			ctx.Phi = steelSettings.Calculation.Analysis.CodeFactors.LRFD.StrengthReductionFactorForAnchorsInTension;
			ctx.PhiShear = steelSettings.Calculation.Analysis.CodeFactors.LRFD.StrengthReductionFactorForAnchorsInShear;
			ctx.PhiBearing = steelSettings.Calculation.Analysis.CodeFactors.LRFD.BearingAtBoltHoles;
			ctx.ConeBreakoutCheckType = steelSettings.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance;
			// Lightweight concrete factor λa is fixed at 1.0 for all concrete breakout formulas.
			ctx.lambdaA = 1.0;
			// The modification factors are only read for editions that use them; otherwise the
			// checks multiply by 1.0 instead.
			if (GenericCalculatorAISC.UseStrengthModificationFactorsForAnchors(codeEditionData))
			{
				ctx.ModificationFactorForAnchorsInTension = steelSettings.Calculation.Analysis.CodeFactors.LRFD.StrengthModificationFactorForAnchorsInTension;
				ctx.ModificationFactorForAnchorsInShear = steelSettings.Calculation.Analysis.CodeFactors.LRFD.StrengthModificationFactorForAnchorsInShear;
			}
		}

		private void ExtractTensionShearForces()
		{
			// The largest shear-plane force becomes `BoltShearForce`, and the per-plane bearing
			// forces are kept for `AnchorBearingResistanceCheck`.
			ctx.BoltTensionForce = AnchorageTypeFactory.GetAxialForce(ConnectorCalculatorHelper.GetTensionForce(anchorBoltInternalForcesShearPlanes));
			ctx.BoltShearForces = ConnectorCalculatorHelper.CalculateShearForces(anchorBoltInternalForcesShearPlanes);
			ctx.BoltShearForce = ctx.BoltShearForces.Max();
			ctx.BoltBearForces = ConnectorCalculatorHelper.CalculateBearForces(anchorBoltInternalForcesShearPlanes);
		}

		private void SetWasherPlatesProperties()
		{
			if (AnchorTypeExtensions.IsCircularWasherPlateOrHeadedStudAnchor(ctx.AnchorType))
			{
				// Circular bearing area is an annulus, π(D² − d²)/4, e.g. D = 0.05 and d = 0.02
				// give about 0.00165.
				ctx.Abrg = Math.PI * (Math.Pow(ctx.AnchorWasherPlateSize, 2.0) - Math.Pow(connector.Properties.Diameter, 2.0)) / 4.0;
			}
			else if (AnchorTypeExtensions.IsRectangularWasherPlateAnchor(ctx.AnchorType))
			{
				// Rectangular bearing area is the square plate minus the circular bar area.
				ctx.Abrg = Math.Pow(ctx.AnchorWasherPlateSize, 2.0) - Math.PI * Math.Pow(connector.Properties.Diameter, 2.0) / 4.0;
			}
		}

		private void SetConcreteBlockProperties()
		{
			ctx.Hc = concreteBlock.Depth;
			ctx.Fc = concreteBlock.Material.Fc;
		}

		private void SetStandOffProperties()
		{
			// A missing grid or contact yields a null contact type, which does not match `Nuts`,
			// so nothing is set.
			BasePlateContactType? contactType;
			if (fanchorGrid == null)
			{
				contactType = null;
			}
			else
			{
				BasePlateContact basePlateContact = fanchorGrid.BasePlateContact;
				contactType = ((basePlateContact != null) ? new BasePlateContactType?(basePlateContact.Type) : ((BasePlateContactType?)null));
			}
			BasePlateContactType? basePlateContactType = contactType;
			if (basePlateContactType == BasePlateContactType.Nuts)
			{
				ctx.StandOffGap = fanchorGrid.BasePlateContact.Thickness;
				// Stand-off bending moment is the largest shear force times the gap thickness,
				// e.g. 10 kN · 0.05 m = 0.5 kNm; it needs `BoltShearForces`, which
				// `ExtractTensionShearForces` fills first.
				ctx.BoltMomentForce = Math.Abs(ctx.BoltShearForces.Max()) * ctx.StandOffGap;
				ctx.AnchorAreaRedByThread = connector.Properties.ConnectorTensileArea;
				ctx.AnchorDiamRedByThread = ConnectorCalculatorHelper.GetConnectorDiameterReducedByThread(connector.Properties.ConnectorTensileArea);
			}
		}

		private void GetConcreteConditionsModificationFactors(bool isCrackedConcrete)
		{
			// Cracked concrete sets all three factors to 1.0; uncracked concrete uses 1.25 for
			// tension breakout and 1.4 for shear and pull-out.
			if (isCrackedConcrete)
			{
				ctx.PsiCp = (ctx.PsiCv = (ctx.PsiCn = 1.0));
			}
			else
			{
				ctx.PsiCn = 1.25;
				ctx.PsiCv = (ctx.PsiCp = 1.4);
			}
		}

		public void ExecuteChecks()
		{
			// Stand-off anchors need the plate thicknesses and an edition-specific checker with
			// its coefficients before any check method runs.
			if (ctx.AreStandOffAnchors)
			{
				ctx.BasePlateTh = fanchorGrid.BasePlate.Thickness;
				ctx.BasePlateContactTh = fanchorGrid.BasePlateContact.Thickness;
				standOffAnchorSubcodeChecksAISC = InitializeStandOffAnchorChecks();
				standOffAnchorSubcodeChecksAISC.GetCoefficients(ctx, steelSettings);
			}
			anchorageTypeFactory.GetAnchorageCalculation(ctx).ExecuteResistanceChecks(this);
			// Runs after all checks so the final status reflects every unity check recorded above.
			UnityCheckManager.SetCheckStatus(ctx);
		}

		private IStandOffAnchorSubcodeChecksAISC InitializeStandOffAnchorChecks()
		{
			// An edition that is neither LRFD nor ASD throws `InvalidOperationException`.
			if (AmericanSteelEditionExtensions.IsLRFD(codeEditionData.SteelEdition))
			{
				return new StandOffAnchorChecksLRFD();
			}
			if (AmericanSteelEditionExtensions.IsASD(codeEditionData.SteelEdition))
			{
				return new StandOffAnchorChecksASD();
			}
			throw new InvalidOperationException();
		}

		private void InitializeReinforcementAnchorCheckResData(IOpenAnchorGrid fanchorGrid)
		{
			// The result data is created only for reinforcement anchors; the development length
			// code writes into it.
			if (AnchorTypeExtensions.IsReinforcementAnchor(fanchorGrid.AnchorTypeData))
			{
				ctx.ReinforcementAnchorCheckResData = new ReinforcementAnchorCheckResData();
			}
		}

		public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes, AnchorGeometryData anchorGeometryData, IInternalForce integralForce, IOpenAnchorGrid fanchorGrid, bool areBasePlatesAnchorsOfSameType, IList<IOpenConnectorGridPart> allConnectedPlates, IList<double> edgeDistances, IAnchorsInteractionBetweenBasePlates anchorsInteractionBetweenBasePlates, ConcreteBlockStressData crtBlockStressData)
		{
			this.connector = connector;
			this.edgeDistances = edgeDistances;
			this.anchorBoltInternalForcesShearPlanes = anchorBoltInternalForcesShearPlanes;
			this.allConnectedPlates = allConnectedPlates;
			this.fanchorGrid = fanchorGrid;
			this.crtBlockStressData = crtBlockStressData;
			concreteBlock = fanchorGrid.ConcreteBlock;
			anchorGeom = anchorGeometryData;
			// Identity, load case, material and force data are copied into `ctx` before the helper
			// steps, which read several of these values.
			ctx.Anchor = true;
			ctx.Id = connector.UniqueId;
			ctx.Name = ConnectionBasicConstants.AnchorLabel + connector.UniqueId;
			ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
			ctx.LoadCaseId = loadCase.Key;
			ctx.LoadCase = loadCase.Value;
			ctx.BasePlateContactType = AnchorCalculatorHelper.GetBasePlateContactType(fanchorGrid);
			// Anchors count as stand-off exactly when the base plate contact type is `Nuts`.
			ctx.AreStandOffAnchors = ctx.BasePlateContactType == BasePlateContactType.Nuts;
			ctx.ConnectorDiameter = connector.Properties.Diameter;
			ctx.ConnectorFy = CalculatorUtil.GetAnchorYieldStrength(fanchorGrid, connector);
			ctx.ConnectorFu = connector.Properties.fu;
			ctx.ConnectorE = connector.Properties.E;
			ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
			ctx.Hemb = connector.Length;
			ctx.NumberOfShearPlanes = anchorBoltInternalForcesShearPlanes.Count;
			ctx.AnchorType = fanchorGrid.AnchorTypeData;
			ctx.AnchorWasherPlateSize = AnchorCalculatorHelper.GetAnchorWasherPlateSize(fanchorGrid);
			ctx.AreBasePlatesAnchorsOfSameType = areBasePlatesAnchorsOfSameType;
			ctx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInTension(connector);
			ctx.IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInShear(connector);
			ctx.AreMoreWinklersOnOneConcreteBlockAndMoreSurfaces = anchorsInteractionBetweenBasePlates.AreMoreWinklersOnOneConcreteBlockAndMoreSurfaces();
			ctx.Futa = GenericCalculatorAISC.GetStraightAnchorTensileStrength(connector.Properties.fy, connector.Properties.fu);
			// The order matters: forces come first because `SetStandOffProperties` uses the shear
			// forces. The concrete, washer and reinforcement data must also exist before any check
			// reads `Fc`, `Abrg` or the reinforcement result data.
			ExtractTensionShearForces();
			AnchorCalculatorHelper.CalculateIntegralForces(integralForce, ctx);
			SetConcreteBlockProperties();
			SetWasherPlatesProperties();
			SetStandOffProperties();
			InitializeReinforcementAnchorCheckResData(fanchorGrid);
			GetSetupValues();
			// The cracked-concrete flag from the settings selects the `PsiCn`, `PsiCv` and `PsiCp`
			// values used by the breakout and pull-out checks.
			GetConcreteConditionsModificationFactors(steelSettings.Calculation.Analysis.ConcreteBlock.CrackedConcrete);
			BaseShearCalculatorHelper.SetShearForceTransferMethod(fanchorGrid, ctx);
		}
	}
}
