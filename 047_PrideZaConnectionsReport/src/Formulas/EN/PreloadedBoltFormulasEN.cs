/*
 * Produces the report section for a preloaded, slip-resistant bolt check under the European code.
 * GetFormulas appends five blocks in a fixed order. The tension resistance, punching resistance
 * and tension utilisation blocks come from the shared BoltFormulasEN helpers, while the slip
 * resistance and shear utilisation blocks are built here. A detailing message follows when
 * detailing failed. Every block reads precomputed values from BoltCheckResData and only formats
 * them.
 */
using ConModeler.ConnectionPlugIn;
using CI.StructModel.CodeEditions;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;

namespace PrideZa.Connections.Report.Formulas.EN
{
	/// <summary>
	/// Provides functionality to generate formulas for preloaded bolt checks.
	/// </summary>
	public class PreloadedBoltFormulasEN : FormulasGenerator
	{
		#region Fields

		/// <summary>
		/// The resource providers and the code edition are set once in the constructor; the edition
		/// is passed only to the tension resistance helper.
		/// </summary>
		private IExplanationsResourceProvider explanationsResourceProvider;
		private ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider;
		private ICodeEditionData codeEditionData;

		#endregion Fields

		public PreloadedBoltFormulasEN(IExplanationsResourceProvider explanationsResourceProvider, ICheckResultDetailsResourceProvider checkResultDetailsResourceProvider, ICodeEditionData codeEditionData)
		{
			this.explanationsResourceProvider = explanationsResourceProvider;
			this.checkResultDetailsResourceProvider = checkResultDetailsResourceProvider;
			this.codeEditionData = codeEditionData;
		}

		/// <summary>
		/// Shows the slip resistance F_s,Rd against the shear force F_v,Ed. The relation sign is
		/// chosen from the two stored values: a resistance of 40 kN against a force of 30 kN prints
		/// "&gt;=", and 30 kN against 40 kN prints "&lt;".
		/// </summary>
		private string GetBoltShearResistanceFormula(BoltCheckResData ctx)
		{
			string Fs_vs_Fv = ctx.BoltShearResistance >= ctx.BoltShearForce ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
			
			FormulasBlock style4 = new(true);
			style4.NewHeader(checkResultDetailsResourceProvider.GetString(nameof(ResourceIds.SlipCheck)),
				CodeReferenceProvider.GetSteel(ReferenceSteel.EN_1993_1_8_44));

			// A tension below 0.0001 in internal force units counts as none. In that case the
			// simpler formula without the 0.8 F_t,Ed reduction is shown and the F_t,Ed explanation
			// is left out; any real tension switches to the reduced form. This one flag drives
			// both choices, so the equation and its explanations stay consistent.
			bool slipOnlyResistance = ctx.BoltTensionForce < 0.0001;

			if (slipOnlyResistance)
			{
				style4.NewEquation($@"F_{{s,Rd}} = \frac{{k_s \space n \space \mu}}{{ \gamma_{{M3}}}} F_{{p,C}} = ",
					ToStr(ctx.BoltShearResistance, ConverterType.ToForce), ForceUnitStr,
					Fs_vs_Fv ,
					"F_{v,Ed} = ",
					ToStr(ctx.BoltShearForce, ConverterType.ToForce), ForceUnitStr);
			}
			else
			{
				style4.NewEquation($@"F_{{s,Rd}} = \frac{{k_s \space n \space \mu (F_{{p,C}} - " + ToStr(0.8, true) + $@" F_{{t,ED}})}}{{ \gamma_{{M3}}}} = ",
					ToStr(ctx.BoltShearResistance, ConverterType.ToForce), ForceUnitStr,
					Fs_vs_Fv,
					"F_{v,Ed} = ",
					ToStr(ctx.BoltShearForce, ConverterType.ToForce), ForceUnitStr);
			}
			
			style4.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResourceIds.Where)));

			style4.NewBlankLine(1);
			style4.AddNewExplanation($@"k_s = ",
				ToStr(ctx.Ks_EN, ConverterType.ToRatio),
				null,
				checkResultDetailsResourceProvider.GetString(nameof(ResourceIds.k_s)));
			style4.AddNewExplanation($@"n = ",
				ctx.NumberOfFrictionSurfaces.ToString(), 
				string.Empty,
				explanationsResourceProvider.GetString(nameof(ResourceIds.NumberOfFrictionSurfaces)));
			style4.AddNewExplanation($@"\mu = ",
				ToStr(ctx.SlipResistanceCoeff, ConverterType.ToRatio),
				null,
				explanationsResourceProvider.GetString(nameof(ResourceIds.SlipResistanceCoeff)));
			style4.AddNewExplanation($@"F_{{p,C}} = ",
				ToStr(ctx.BoltPreloadingForce, ConverterType.ToForce), 
				ForceUnitStr,
				checkResultDetailsResourceProvider.GetString(nameof(ResourceIds.PreloadForce)));
			if (!slipOnlyResistance)
			{
				style4.AddNewExplanation($@"F_{{t,Ed}} = ",
					ToStr(ctx.BoltTensionForce, ConverterType.ToForce), 
					ForceUnitStr,
					checkResultDetailsResourceProvider.GetString(nameof(ResourceIds.BoltTensionForce)));
			}
			style4.AddNewExplanation($@"\gamma_{{M3}} = ",
				ToStr(ctx.Gamma_M3_EN, ConverterType.ToRatio), 
				null,
				checkResultDetailsResourceProvider.GetString(nameof(ResourceIds.SafetyFactor)));
			style4.GetExplanations();

			style4.NewBlankLine(1);
			return style4.GetFormulasBlock();
		}

		/// <summary>
		/// Shows the shear utilisation F_v,Ed / F_s,Rd against 1. The value is read from
		/// UnityCheckShear, and a ratio of exactly 1 still prints "&lt;=".
		/// </summary>
		private string GetUnityCheckShear(BoltCheckResData ctx)
		{
			string leq = ctx.UnityCheckShear <= 1 ? FormulasBlock.GetHTMLRel("<=") : FormulasBlock.GetHTMLRel(">");
			FormulasBlock style4 = new(true);

			style4.NewHeader(checkResultDetailsResourceProvider.GetString(nameof(ResourceIds.UtilShear)));
			style4.NewEquation($@"\frac{{F_{{v,Ed}}}}{{F_{{s,Rd}}}} = ",
				ToStr(ctx.UnityCheckShear, ConverterType.ToRatio),
				null,
				leq,
				null,
				ToStr(1, true),
				null);

			style4.NewPlainHtml(explanationsResourceProvider.GetString(nameof(ResourceIds.Where)));

			style4.NewBlankLine(1);
			style4.AddNewExplanation($@"F_{{v,Ed}} =",
				ToStr(ctx.BoltShearForce, ConverterType.ToForce), 
				ForceUnitStr,
				checkResultDetailsResourceProvider.GetString(nameof(ResourceIds.BoltShearForce)));
			style4.AddNewExplanation($@"F_{{s,Rd}} =",
				ToStr(ctx.BoltShearResistance, ConverterType.ToForce), 
				ForceUnitStr,
				checkResultDetailsResourceProvider.GetString(nameof(ResourceIds.SlipResistance)));

			style4.GetExplanations();
			style4.NewBlankLine(1);
			return style4.GetFormulasBlock();
		}


		/// <summary>
		/// Throws ArgumentException unless given BoltCheckResData.
		/// </summary>
		public override string GetFormulas(IBaseCheckResData results)
		{
			if (results is not BoltCheckResData ctx)
			{
				throw new ArgumentException("Expected BoltCheckResData", nameof(results));
			}

			TexGenerator sb = new TexGenerator();
			// The blocks appear in the report in the order they are added; the shared helpers
			// receive this instance along with the same providers.
			sb.AddCalculationDescription(BoltFormulasEN.BoltTensileResistanceFormula(ctx, this, explanationsResourceProvider, checkResultDetailsResourceProvider, codeEditionData));
			sb.AddCalculationDescription(BoltFormulasEN.BoltPunchingResistanceFormula(ctx, this, explanationsResourceProvider, checkResultDetailsResourceProvider));
			sb.AddCalculationDescription(GetBoltShearResistanceFormula(ctx));
			sb.AddCalculationDescription(BoltFormulasEN.UnityCheckTension(ctx, this, explanationsResourceProvider, checkResultDetailsResourceProvider));
			sb.AddCalculationDescription(GetUnityCheckShear(ctx));

			// A detailing message is added only when detailing failed and detailing check data
			// exists; either condition alone adds nothing.
			if (!ctx.IsDetailingStatusOK && ctx.DetailingChecksBolt is not null)
			{
				sb.AddCalculationDescription(DetailingMessageFactory.GenerateDetailingMessage(ctx, InitializeDetailingCodeReference(), explanationsResourceProvider));				
			}
			return sb.GetHtmlContent();
		}
	}
}
