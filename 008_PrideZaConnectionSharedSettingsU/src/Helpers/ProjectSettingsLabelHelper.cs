using SyneLin.WsLibCssService;
using Resources = PrideZa.SteelCommon.Translations.SharedSettings.Resources;

namespace PrideZa.ConnectionSharedSettings.UI.Helpers
{
	/// <summary>
	/// Labels of the steel settings rows that depend on the design code: the symbols each code's
	/// standard gives the bolt spacing and the edge distance.
	/// </summary>
	public static class ProjectSettingsLabelHelper
	{
		public static string GetConcreteBreakoutResistanceTooltip() => Resources.ConeBreakoutResistanceCheckTT;

		/// <summary>The symbol of the spacing (pitch) of bolts in the standard of <paramref name="codeType"/>.</summary>
		public static string GetDistanceBetweenBoltsSymbol(CodeType codeType)
		{
			switch (codeType)
			{
				case CodeType.AISC:
				case CodeType.CAN:
					return "s";
				case CodeType.AUS:
					return "sp";
				case CodeType.IND:
				case CodeType.HKG:
					return "p";
				case CodeType.CHINA:
					return "s";
				default:
					return "p1";
			}
		}

		/// <summary>The symbol of the distance between a bolt and an edge in the standard of <paramref name="codeType"/>.</summary>
		public static string GetDistanceBetweenBoltAndEdgeSymbol(CodeType codeType)
		{
			switch (codeType)
			{
				case CodeType.AISC:
					return "Le";
				case CodeType.CAN:
					return "e";
				case CodeType.AUS:
					return "ae";
				case CodeType.IND:
				case CodeType.HKG:
					return "e";
				case CodeType.CHINA:
					return "e";
				default:
					return "e1";
			}
		}
	}
}
