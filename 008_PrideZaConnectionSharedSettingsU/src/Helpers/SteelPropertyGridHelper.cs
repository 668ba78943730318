using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.PropertyGrid.Types;
using Resources = PrideZa.SteelCommon.Translations.SharedSettings.Resources;

namespace PrideZa.ConnectionSharedSettings.UI.Helpers
{
	/// <summary>
	/// The combo boxes the steel settings grids of several codes share: each lists the options in
	/// display order and selects the one of the current value (none when the value is not listed).
	/// </summary>
	public static class SteelPropertyGridHelper
	{
		public static ComboboxPropertyValue<object, string> CreateConcreteBreakoutResistanceCombo(ConeBreakoutCheckType type)
		{
			var options = new List<ComboboxPropertyOption<object, string>>
			{
				new ComboboxPropertyOption<object, string>(ConeBreakoutCheckType.NotNeeded, Resources.ConeBreakoutNotNeeded),
				new ComboboxPropertyOption<object, string>(ConeBreakoutCheckType.TensionConeFailure, Resources.ConeBreakoutTension),
				new ComboboxPropertyOption<object, string>(ConeBreakoutCheckType.ShearEdgeFailure, Resources.ConeBreakoutShear),
				new ComboboxPropertyOption<object, string>(ConeBreakoutCheckType.TensionConeAndShearEdgeFailure, Resources.ConeBreakoutTensionAndShear),
			};
			return new ComboboxPropertyValue<object, string>(options.Find(x => x.Value is ConeBreakoutCheckType t && t == type), options);
		}

		public static ComboboxPropertyValue<object, string> CreateAnalysisModelTypeCombo(AnalysisMaterialModel model)
		{
			var options = new List<ComboboxPropertyOption<object, string>>
			{
				new ComboboxPropertyOption<object, string>(AnalysisMaterialModel.Bilinear, Resources.MaterialModelBilinear),
				new ComboboxPropertyOption<object, string>(AnalysisMaterialModel.QuadLinear, Resources.MaterialModelQuadLinear),
			};
			return new ComboboxPropertyValue<object, string>(options.Find(x => x.Value is AnalysisMaterialModel m && m == model), options);
		}
	}
}
