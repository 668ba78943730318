/*
 * Converts a production type by casting its number into the internal prestress enum, so values
 * must line up numerically across both.
 */
using PrideZa.DataModel.Source.Materials.PrestressSteel;
using PrideZa.DataModel.Source.Materials.Steel;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class ProductionTypeConverter
	{
		public DataModel.Source.Materials.PrestressSteel.ProductionType Convert(SyneLin.OpenModel.Material.ProductionType source)
		{
			return (DataModel.Source.Materials.PrestressSteel.ProductionType)source;
		}
	}
}
