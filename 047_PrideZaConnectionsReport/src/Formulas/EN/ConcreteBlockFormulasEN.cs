/*
 * Builds the HTML report section for the concrete block bearing check under EN rules. GetFormulas
 * accepts only ConcreteBlockCheckResData and passes it to the private builder. The builder fills a
 * FormulasBlock with a header, the design bearing strength compared against the average stress,
 * and explanation lists for each term, with values taken from the result data. TexGenerator then
 * turns that block into HTML. All labels come from the explanations provider given to the
 * constructor.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.Connections.PresentationLogic.Enums;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.FormulaHelpers;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.Translations.Providers;
using System;

namespace PrideZa.Connections.Report.Formulas.EN
{
  /// <summary>
  /// This class provides output formulas data for concrete block with EN standards
  /// </summary>
  public class ConcreteBlockFormulasEN : FormulasGenerator
  {
    #region Fields
    /// <summary>
    /// Source of every translated label and explanation text used in the report.
    /// </summary>
    private IExplanationsResourceProvider abr;
    #endregion

    public ConcreteBlockFormulasEN(IExplanationsResourceProvider explanationsResourceProvider)
    {
      this.abr = explanationsResourceProvider;
    }

    private string GetConcreteBlockBearingResistanceFormula(ConcreteBlockCheckResData ctx)
    {

      // The symbol follows the unity check, not a comparison of the two stresses: 0.8 shows ">="
      // because f_jd holds, 1.2 shows "<", and exactly 1 still shows ">=".
      string comparison = ctx.UnityCheckStress <= 1 ? FormulasBlock.GetHTMLRel(">=") : FormulasBlock.GetHTMLRel("<");
      FormulasBlock fb = new FormulasBlock(true);
      fb.NewHeader(abr.GetString("CompressiveResCheck"), CodeReferenceProvider.GetSteel(ReferenceSteel.EN1992_1_1));

      // When the block has zero-stress areas, a note is returned instead of formulas, and the
      // header built above is passed along in fb.
      if (CommonFormulas.HasConcreteBlockZeroStressAreas(ctx))
        return CommonFormulas.GetNoteThatConcreteBlockCheckWasNotPerformedDueToZeroEffectiveArea(fb, abr);

      // Design bearing strength goes on the left and average stress on the right, both converted
      // to stress units.
      fb.NewEquation("f_{jd} =", ToStr(ctx.Fjd, ConverterType.Stress), StressUnitStr, comparison, "\\sigma =", ToStr(ctx.AverageStress, ConverterType.Stress), StressUnitStr, false, false);
      fb.NewPlainHtml(abr.GetString("Where"));

      string fmla1 = FormulasBlock.GetNewFormula(@"f_{jd} = \alpha_{cc} \beta_j k_j \frac{f_{ck}}{\gamma_c}", abr.GetStringLower("Where"));

      string fmlaexpl1 = FormulasBlock.GetNewExplanation(@"\alpha_{cc} = ", ToStr(ctx.AlphaCC, ConverterType.Coefficient), null, abr.GetString("Alpha_cc_EN"), null, " ");
      string fmlaexpl2 = FormulasBlock.GetNewExplanation(@"\beta_j = ", ToStr(ctx.Betaj, ConverterType.Coefficient), null, abr.GetString("Beta_j_EN"), null, " ");
      string fmlaexpl3 = FormulasBlock.GetNewExplanation("k_j = ", ToStr(ctx.Kj, ConverterType.Coefficient), null, abr.GetString("Kj_EN"), null, " ");
      string fmlaexpl4 = FormulasBlock.GetNewExplanation("f_{ck} = ", ToStr(ctx.Fck, ConverterType.Stress), StressUnitStr, abr.GetString("Fck"), null, " ");
      string fmlaexpl5 = FormulasBlock.GetNewExplanation(@"\gamma_{c} = ", ToStr(ctx.GammaC, ConverterType.Coefficient), null, abr.GetString("SafetyFactorConcrete"), null, " ");

      // Nests the f_jd formula inside a list, with its five coefficient explanations in an inner
      // list under it.
      string fmlaexpl = abr.GetString("fp") + FormulasBlock.UlWrapper(fmla1 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fmlaexpl1 + fmlaexpl2 + fmlaexpl3 + fmlaexpl4 + fmlaexpl5)));
      fb.AddNewExplanation("f_{jd}", null, null, fmlaexpl, true, true, false);


      string fmla2 = FormulasBlock.GetNewFormula(@"\sigma = \frac{N}{A_{eff}}", abr.GetStringLower("Where"));
      string fmlaexpl21 = FormulasBlock.GetNewExplanation("N = ", ToStr(ctx.Nsd, ConverterType.Force), ForceUnitStr, abr.GetString("NormalForceOnConcreteBlock"), null, " ");
      string fmlaexpl22 = FormulasBlock.GetNewExplanation("A_{eff} = ", ToStr(ctx.Aeff, ConverterType.Area), AreaUnitStr, abr.GetString("EffectiveArea"), null, " ");
      // Same nesting as for f_jd: the sigma formula, then N and A_eff in an inner list.
      string fmlaexpl2All = abr.GetString("Sigma") + FormulasBlock.UlWrapper(fmla2 + FormulasBlock.LiWrapper(FormulasBlock.UlWrapper(fmlaexpl21 + fmlaexpl22)));
      fb.AddNewExplanation(@"\sigma", null, null, fmlaexpl2All, true, true, false);

      fb.GetExplanations();

      fb.NewBlankLine();

      return fb.GetFormulasBlock();
    }

    public override string GetFormulas(IBaseCheckResData results)
    {
      // A null or any other result type fails the pattern and throws, so the builder never sees a
      // wrong type.
      if (results is not ConcreteBlockCheckResData ctxConcreteBlock)
        throw new ArgumentException("Expected ConcreteBlockCheckResData", nameof(results));

      TexGenerator tex = new TexGenerator();
      tex.AddCalculationDescription(GetConcreteBlockBearingResistanceFormula(ctxConcreteBlock));
      return tex.GetHtmlContent();
    }
  }
}
