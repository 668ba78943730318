using PrideZa.BimApiLink.BimApi;
using SyneLin.OpenModel.CrossSection;
using ZennefenCss = Zennefen.Api.Rfem.StructureCore.CrossSection;

namespace PrideZa.ZennefenGrpcLink.CssConverters;

/// <summary>
/// Gives a cross-section by parameters the shape and dimensions of a parametrized Zennefen cross-section.
/// Each conversion returns false, leaving the section as it was, when a dimension the shape needs is not
/// given (zero or less).
/// </summary>
internal static class CssByParametersConverter
{
	public static bool ConvertCssFlatBar(IdeaCrossSectionByParameters css, ZennefenCss zennefenCss) =>
		Positive(zennefenCss.B, zennefenCss.H) && Fill(css, p => CrossSectionFactory.FillRectangle(p, zennefenCss.B, zennefenCss.H));

	public static bool ConvertCssCircle(IdeaCrossSectionByParameters css, ZennefenCss zennefenCss) =>
		Positive(zennefenCss.D) && Fill(css, p => CrossSectionFactory.FillCircle(p, zennefenCss.D));

	/// <summary>A welded box: two flanges of width b and two webs of thickness t_w, b_i apart inside.</summary>
	public static bool ConvertCssWeldedBox(IdeaCrossSectionByParameters css, ZennefenCss z) =>
		Positive(z.B, z.H, z.TW, z.TF, z.BI)
		&& Fill(css, p => CrossSectionFactory.FillWeldedBoxFlange(p, z.B, z.B, z.H - 2 * z.TF, z.BI + z.TW, z.TW, z.TF, z.TF));

	public static bool ConvertCssChannel(IdeaCrossSectionByParameters css, ZennefenCss z) =>
		Positive(z.B, z.H, z.TW, z.TF)
		&& Fill(css, p => CrossSectionFactory.FillRolledChannel(p, z.B, z.H, z.TW, z.TF, z.R1, z.R2, 0, false));

	public static bool ConvertCssCHS(IdeaCrossSectionByParameters css, ZennefenCss z) =>
		Positive(z.D, z.T) && Fill(css, p => CrossSectionFactory.FillRolledCHS(p, z.D / 2, z.T));

	public static bool ConvertCssIRolled(IdeaCrossSectionByParameters css, ZennefenCss z) =>
		Positive(z.B, z.H, z.TW, z.TF)
		&& Fill(css, p => CrossSectionFactory.FillRolledI(p, z.B, z.H, z.TW, z.TF, z.R1, 0, z.R2));

	public static bool ConvertCssWeldedAsymetricI(IdeaCrossSectionByParameters css, ZennefenCss z) =>
		Positive(z.BT, z.BB, z.H, z.TW, z.TFT, z.TFB)
		&& Fill(css, p => CrossSectionFactory.FillWeldedAsymI(p, z.BT, z.BB, z.H - z.TFT - z.TFB, z.TW, z.TFT, z.TFB));

	/// <summary>A rolled section keeps its inner and outer radii; a welded or cold-formed one takes the inner radius only.</summary>
	public static bool ConvertCssRHS(IdeaCrossSectionByParameters css, ZennefenCss z, bool rolled) =>
		Positive(z.B, z.H, z.T)
		&& Fill(css, p =>
		{
			if (rolled)
			{
				CrossSectionFactory.FillRolledRHS(p, z.H, z.B, z.T, z.RI, z.RO, 0);
			}
			else
			{
				CrossSectionFactory.FillColdFormedRHS(p, z.H, z.B, z.T, z.RI);
			}
		});

	public static bool ConvertCssTsection(IdeaCrossSectionByParameters css, ZennefenCss z) =>
		Positive(z.B, z.H, z.TW, z.TF)
		&& Fill(css, p => CrossSectionFactory.FillRolledT(p, z.B, z.H, z.TW, z.TF, z.R1, z.R2, 0, 0, 0, false));

	/// <summary>The lip of the lipped Z is its dimension d.</summary>
	public static bool ConvertCssColdFormedZee(IdeaCrossSectionByParameters css, ZennefenCss z) =>
		Positive(z.B, z.H, z.T, z.D)
		&& Fill(css, p => CrossSectionFactory.FillColdFormedZed(p, z.B, z.H, z.T, z.RI, z.D, false));

	public static bool ConvertCssEqualAngle(IdeaCrossSectionByParameters css, ZennefenCss z) =>
		Positive(z.B, z.T) && Fill(css, p => CrossSectionFactory.FillRolledAngle(p, z.B, z.B, z.T, z.R1, z.R2, 0, false, false));

	public static bool ConvertCssUnequalAngle(IdeaCrossSectionByParameters css, ZennefenCss z) =>
		Positive(z.B, z.H, z.T) && Fill(css, p => CrossSectionFactory.FillRolledAngle(p, z.B, z.H, z.T, z.R1, z.R2, 0, false, false));

	private static bool Positive(params double[] dimensions) => dimensions.All(d => d > 0);

	private static bool Fill(IdeaCrossSectionByParameters css, Action<CrossSectionParameter> fill)
	{
		var shape = new CrossSectionParameter();
		fill(shape);
		css.Type = shape.CrossSectionType;
		foreach (var parameter in shape.Parameters)
		{
			css.Parameters.Add(parameter);
		}

		return true;
	}
}
