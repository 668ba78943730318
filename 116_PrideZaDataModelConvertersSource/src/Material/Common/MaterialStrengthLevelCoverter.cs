/*
 * Copies one strength level field by field: F, Fu, Fy and MaxThickness keep their values, so a
 * level with Fy 355 stays 355.
 */
using SyneLin.OpenModel.Material;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class MaterialStrengthLevelCoverter
	{
		public DataModel.Source.Materials.Steel.MaterialStrength.MaterialStrengthOnThicknessLevel Convert(MaterialStrength materialStrength)
		{
			return new DataModel.Source.Materials.Steel.MaterialStrength.MaterialStrengthOnThicknessLevel()
			{
				F = materialStrength.F,
				Fu = materialStrength.Fu,
				Fy = materialStrength.Fy,
				MaxThickness = materialStrength.MaxThickness
			};
		}
	}
}
