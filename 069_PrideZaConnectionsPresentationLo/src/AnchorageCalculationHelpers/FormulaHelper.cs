using CI.StructModel.CodeEditions;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;

namespace PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers
{
	/// <summary>
	/// Runs the formula blocks of an anchor check of any design code in the order the report shows them: the code's
	/// calculation note, then the stand-off formulas of a stand-off anchor, or the tension, shear and interaction
	/// resistances of a cast-in anchor. A resistance is shown only when the anchor carries the force it resists, and
	/// a concrete breakout only when the check was run for it (<see cref="ConeBreakoutCheckType"/>).
	/// </summary>
	public static class FormulaHelper
	{
		/// <param name="codeEditionData">The edition the generator was made for; the order of the blocks is the same in every edition.</param>
		public static void GenerateAndAppendFormulas(BoltCheckResData ctx, TexGenerator texGenerator, AnchorageFormulasGenerator generator, ICodeEditionData codeEditionData)
		{
			System.ArgumentNullException.ThrowIfNull(ctx);
			System.ArgumentNullException.ThrowIfNull(texGenerator);
			System.ArgumentNullException.ThrowIfNull(generator);

			texGenerator.AddCalculationDescription(generator.GetCalculationInfo());
			bool inTension = ctx.BoltTensionForce > 0;
			bool inShear = ctx.BoltShearForce > 0;
			if (ctx.AreStandOffAnchors)
			{
				if (inTension)
				{
					texGenerator.AddCalculationDescription(generator.GetStandOffAnchorAxialTensileCapacityFormula(ctx));
				}
				else if (ctx.BoltTensionForce < 0)
				{
					texGenerator.AddCalculationDescription(generator.GetStandOffAnchorAxialCompressionCapacityFormula(ctx));
				}

				if (inShear)
				{
					texGenerator.AddCalculationDescription(generator.GetStandOffAnchorShearCapacityFormula(ctx));
					texGenerator.AddCalculationDescription(generator.GetStandOffAnchorBendingCapacityFormula(ctx));
				}

				texGenerator.AddCalculationDescription(generator.GetStandoffSteelLinearInteractionFormula(ctx));
				texGenerator.AddCalculationDescription(generator.GetStandoffConcreteLinearInteractionFormula(ctx));
				return;
			}

			bool coneInTension = (ctx.ConeBreakoutCheckType & ConeBreakoutCheckType.TensionConeFailure) != 0;
			bool edgeInShear = (ctx.ConeBreakoutCheckType & ConeBreakoutCheckType.ShearEdgeFailure) != 0;
			if (inTension)
			{
				texGenerator.AddCalculationDescription(generator.GetAnchorSteelTensionResistanceFormula(ctx));
				if (coneInTension)
				{
					texGenerator.AddCalculationDescription(generator.GetConeTensionBreakOutResistanceFormula(ctx));
				}

				texGenerator.AddCalculationDescription(generator.GetConcretePulloutResistanceFormula(ctx));
				texGenerator.AddCalculationDescription(generator.GetConcreteBlowoutResistanceFormula(ctx));
			}

			if (inShear)
			{
				texGenerator.AddCalculationDescription(generator.GetAnchorSteelShearResistanceFormula(ctx));
				texGenerator.AddCalculationDescription(generator.GetConcretePryoutResistanceFormula(ctx));
				if (edgeInShear)
				{
					texGenerator.AddCalculationDescription(generator.GetShearBreakoutResistanceFormula(ctx));
				}
			}

			if (inTension && inShear)
			{
				texGenerator.AddCalculationDescription(generator.GetTensionShearInteractionFormula(ctx));
				texGenerator.AddCalculationDescription(generator.GetTensionShearSteelInteractionFormula(ctx));
				texGenerator.AddCalculationDescription(generator.GetTensionShearConcreteInteractionFormula(ctx));
			}
		}
	}
}
