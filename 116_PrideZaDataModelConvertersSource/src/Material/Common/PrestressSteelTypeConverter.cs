/*
 * Casts an exchange prestress steel type to the internal enum by underlying number; an unmatched
 * number returns without error.
 */
using PrideZa.DataModel.Source.Materials.PrestressSteel;
using PrideZa.DataModel.Source.Materials.Steel;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class PrestressSteelTypeConverter
	{
		public DataModel.Source.Materials.PrestressSteel.PrestressSteelType Convert(SyneLin.OpenModel.Material.PrestressSteelType source)
		{
			return (DataModel.Source.Materials.PrestressSteel.PrestressSteelType)source;
		}
	}
}
