using System;
using CI.StructModel.CodeEditions;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.ConnectionCalculator.Rules;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionCheck
{
	/// <summary>Picks how an anchor is checked from what its result record says about it.</summary>
	public interface IAnchorageTypeFactory
	{
		IAnchorageCalculation GetAnchorageCalculation(AnchorCheckResDataExt ctx);
	}

	/// <summary>The resistance checks of one anchorage type, run in order on a code's anchor calculator.</summary>
	public interface IAnchorageCalculation
	{
		void ExecuteResistanceChecks(IAnchorResistanceCalculator anchorCalculator);
	}

	/// <summary>
	/// The anchorage types: anchors of a base plate standing on nuts (stand-off) are checked as
	/// short columns (tension, compression, shear, bending and their interaction); anchors of a base
	/// plate bearing on the concrete or a layer are checked for steel tension and, when they carry
	/// the plate's shear, steel shear (with a lever arm through a grout layer), bearing in the plate
	/// and the tension-shear interaction. Both take the concrete failures the settings ask for.
	/// </summary>
	public class AnchorageTypeFactory : IAnchorageTypeFactory
	{
		/// <summary>An axial force smaller than this (newtons) is numerical noise and taken as zero.</summary>
		private const double AxialForceTolerance = 1e-3;

		/// <summary>Whether the concrete breakout is checked in shear (the edge failure, alone or with the cone in tension).</summary>
		public static bool IsConeBreakoutCheckTypeBothOrShear(ConeBreakoutCheckType coneBreakoutCheckType)
			=> (coneBreakoutCheckType & ConeBreakoutCheckType.ShearEdgeFailure) != 0;

		private readonly CodeType codeType;

		public AnchorageTypeFactory(CodeType codeType, ICodeEditionData codeEditionData)
		{
			ArgumentNullException.ThrowIfNull(codeEditionData);
			this.codeType = codeType;
		}

		/// <summary>The anchor's axial force as the checks take it: noise around zero is zero.</summary>
		public static double GetAxialForce(double axialForce)
		{
			return Math.Abs(axialForce) < AxialForceTolerance ? 0.0 : axialForce;
		}

		public IAnchorageCalculation GetAnchorageCalculation(AnchorCheckResDataExt ctx)
		{
			ArgumentNullException.ThrowIfNull(ctx);
			if (IsStandOff(ctx))
			{
				return new StandOffAnchorageCalculation(ctx, codeType);
			}

			return new BearingAnchorageCalculation(ctx, codeType);
		}

		/// <summary>
		/// AISC calculators mark stand-off anchors themselves (plate on nuts); the others know them
		/// by the stand-off contact type.
		/// </summary>
		private bool IsStandOff(AnchorCheckResDataExt ctx)
		{
			return ctx.AreStandOffAnchors || (codeType != CodeType.AISC && ctx.BasePlateContactType == BasePlateContactType.Standoff);
		}

		/// <summary>The checks both anchorage types share: the concrete failures and the steel bearing.</summary>
		private abstract class AnchorageCalculation : IAnchorageCalculation
		{
			protected AnchorageCalculation(AnchorCheckResDataExt ctx, CodeType codeType)
			{
				Ctx = ctx;
				CodeType = codeType;
			}

			protected AnchorCheckResDataExt Ctx { get; }

			protected CodeType CodeType { get; }

			protected bool IsShearCarriedByAnchors => Ctx.ShearForceTransferMethod == ShearForceTransferMethod.Anchors;

			public abstract void ExecuteResistanceChecks(IAnchorResistanceCalculator anchorCalculator);

			/// <summary>
			/// Cone breakout when the settings check the tension cone, pull-out for anchors held by a
			/// head, washer, hook or bond (not for plain straight or manufacturer's anchors), and the
			/// side-face blow-out of anchors with a head: for AISC (ACI 318, 17.6.4.1) only where the
			/// edge is closer than 0.4·hef, the EN calculator finds its blow-out groups itself.
			/// </summary>
			protected void ConcreteTensionChecks(IAnchorResistanceCalculator anchorCalculator)
			{
				bool checkCone = (Ctx.ConeBreakoutCheckType & ConeBreakoutCheckType.TensionConeFailure) != 0;
				if (checkCone)
				{
					anchorCalculator.ConeTensionBreakoutResistanceCheck();
				}

				if (!Ctx.AnchorType.IsStraightAnchor() && !Ctx.AnchorType.IsGeneralAnchor())
				{
					anchorCalculator.ConcretePullOutResistanceCheck();
				}

				bool hasHead = Ctx.AnchorType.IsCircularWasherPlateOrHeadedStudAnchor() || Ctx.AnchorType.IsRectangularWasherPlateAnchor();
				bool isEdgeClose = CodeType != CodeType.AISC || Ctx.CaMin < 0.4 * Ctx.Heff;
				if (checkCone && hasHead && isEdgeClose)
				{
					anchorCalculator.ConcreteSideFaceBlowOutResistanceCheck();
				}
			}

			/// <summary>Edge breakout when the settings check the shear edge, and pry-out.</summary>
			protected void ConcreteShearChecks(IAnchorResistanceCalculator anchorCalculator)
			{
				if ((Ctx.ConeBreakoutCheckType & ConeBreakoutCheckType.ShearEdgeFailure) != 0)
				{
					anchorCalculator.ConcreteShearBreakOutResistanceCheck();
				}

				anchorCalculator.ConcreteShearPryOutResistanceCheck();
			}
		}

		/// <summary>Anchors of a base plate standing on nuts above the concrete.</summary>
		private sealed class StandOffAnchorageCalculation : AnchorageCalculation
		{
			public StandOffAnchorageCalculation(AnchorCheckResDataExt ctx, CodeType codeType)
				: base(ctx, codeType)
			{
			}

			/// <summary>
			/// The stand-off part is checked in tension or compression as the axial force acts (the
			/// other one fills its resistance only), in shear and in bending, then their interaction;
			/// then the anchor's bearing in the plate and the concrete failures with their interaction.
			/// </summary>
			public override void ExecuteResistanceChecks(IAnchorResistanceCalculator anchorCalculator)
			{
				ArgumentNullException.ThrowIfNull(anchorCalculator);
				anchorCalculator.StandOffTensileCapacityCheck(Ctx.BoltTensionForce <= 0.0);
				anchorCalculator.StandOffCompressionCapacity(Ctx.BoltTensionForce >= 0.0);
				anchorCalculator.StandOffShearCapacityCheck();
				anchorCalculator.StandOffBendingCapacityCheck();
				anchorCalculator.InteractionTensionShearSteelCheck();
				anchorCalculator.AnchorBearingResistanceCheck();
				ConcreteTensionChecks(anchorCalculator);
				ConcreteShearChecks(anchorCalculator);
				anchorCalculator.InteractionTensionShearConcreteCheck();
			}
		}

		/// <summary>Anchors of a base plate bearing on the concrete, directly or through a layer.</summary>
		private sealed class BearingAnchorageCalculation : AnchorageCalculation
		{
			public BearingAnchorageCalculation(AnchorCheckResDataExt ctx, CodeType codeType)
				: base(ctx, codeType)
			{
			}

			/// <summary>
			/// Steel tension (only its resistance when the anchor is not in tension) and the concrete
			/// tension failures; when the anchors carry the plate's shear, steel shear, bearing in the
			/// plate, the concrete shear failures and the tension-shear interaction.
			/// </summary>
			public override void ExecuteResistanceChecks(IAnchorResistanceCalculator anchorCalculator)
			{
				ArgumentNullException.ThrowIfNull(anchorCalculator);
				anchorCalculator.BoltTensionResistanceCheck(Ctx.BoltTensionForce <= 0.0);
				ConcreteTensionChecks(anchorCalculator);
				if (!IsShearCarriedByAnchors)
				{
					return;
				}

				if (IsShearWithLeverArm())
				{
					anchorCalculator.AnchorShearResistanceCheckLeverArm();
				}
				else
				{
					anchorCalculator.AnchorShearResistanceCheck();
				}

				anchorCalculator.AnchorBearingResistanceCheck();
				ConcreteShearChecks(anchorCalculator);
				anchorCalculator.InteractionTensionShearCheck();
			}

			/// <summary>
			/// A grout or mortar layer under the plate puts the shear on straight, washer-plate and
			/// hooked anchors with a lever arm (EN 1992-4, 6.2.2.3; ACI 318, 17.7.1.2.1).
			/// </summary>
			private bool IsShearWithLeverArm()
			{
				bool isMortarLayer = Ctx.BasePlateContactType is BasePlateContactType.Mortar or BasePlateContactType.Grout or BasePlateContactType.GroutLayer
					or BasePlateContactType.NonShrinkMortar or BasePlateContactType.ContactWithMortarOrGrout;
				return isMortarLayer && (Ctx.AnchorType.IsStraightAnchor() || Ctx.AnchorType.IsWasherPlateOrHookAnchor());
			}
		}
	}
}
