/*
 * Builds a thickness-dependent steel strength table from the exchange property by converting each
 * listed entry through the injected level converter.
 */
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class MaterialStrengthConverter
	{
		#region Private fields

		private MaterialStrengthLevelCoverter _materialStrengthLevelCoverter;

		#endregion

		#region Construcor

		public MaterialStrengthConverter(MaterialStrengthLevelCoverter materialStrengthLevelCoverter)
		{
			_materialStrengthLevelCoverter = materialStrengthLevelCoverter;
		}

		#endregion

		#region Public methods

		public DataModel.Source.Materials.Steel.MaterialStrength.MaterialStrengthOnThickness Convert(
			SyneLin.OpenModel.Material.MaterialStrengthProperty material)
		{
			// A missing property gives a null result rather than an empty table.
			if (material is null)
			{
				return null;
			}
			// ToList runs the level converter for every entry now, in source order; an empty list
			// yields an empty StrengthLevels.
			return new DataModel.Source.Materials.Steel.MaterialStrength.MaterialStrengthOnThickness()
			{
				StrengthLevels = material.List.Select(sp => _materialStrengthLevelCoverter.Convert(sp)).ToList(),
			};
		}

		#endregion
	}
}
