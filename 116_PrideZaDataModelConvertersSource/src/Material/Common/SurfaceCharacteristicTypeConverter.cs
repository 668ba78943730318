/*
 * Casts an exchange surface characteristic type to the internal prestress enum, keeping the
 * underlying number, so an unmatched number still comes through.
 */
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Source.Materials.PrestressSteel;
using PrideZa.DataModel.Source.Materials.Steel;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class SurfaceCharacteristicTypeConverter
	{
		public DataModel.Source.Materials.PrestressSteel.SurfaceCharacteristicType Convert(SyneLin.OpenModel.Material.SurfaceCharacteristicType source)
		{
			return (DataModel.Source.Materials.PrestressSteel.SurfaceCharacteristicType)source;
		}
	}
}
