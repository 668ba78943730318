/*
 * Turns a source thickness-keyed strength table into the analysis model's strength property, one
 * new entry per level with its maximum thickness, Fy, Fu and F, in source order.
 */
using System.Linq;
using SyneLin.MprlModel.Material;
using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Converters.Materials.Steel;

internal static class MaterialStrengthConverter
{
	internal static MaterialStrengthProperty ToSmStrengthProperty(MaterialStrengthOnThickness source)
	{
		// A missing table gives null, so callers pass the absence through.
		if (source == null) return null;
		return new MaterialStrengthProperty()
		{
			List = source.StrengthLevels.Select(l => new MaterialStrength()
			{
				MaxThickness = l.MaxThickness,
				Fy = l.Fy,
				Fu = l.Fu,
				F = l.F,
			}).ToList(),
		};
	}
}
