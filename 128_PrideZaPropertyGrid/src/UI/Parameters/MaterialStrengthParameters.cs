using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.UI.Parameters
{
	/// <summary>
	/// Parameters of a steel's thickness-dependent strength table (MaterialStrength): the column
	/// headers its editor shows for the ultimate and the yield strength, such as "R_(un)" and
	/// "R_(yn)" where a code names them so.
	/// </summary>
	public static class MaterialStrengthParameters
	{
		public static readonly Parameter<string> FuHeader = new Parameter<string>("material_strength_fu_header");

		public static readonly Parameter<string> FyHeader = new Parameter<string>("material_strength_fy_header");
	}
}
