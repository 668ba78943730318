/*
 * Takes and returns the internal relaxation class type, so the value comes back exactly as given
 * with no mapping.
 */
using PrideZa.DataModel.Source.Materials.PrestressSteel;
using PrideZa.DataModel.Source.Materials.Steel;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class RelaxationClassTypeConverter
	{
		public DataModel.Source.Materials.PrestressSteel.RelaxationClassType Convert(DataModel.Source.Materials.PrestressSteel.RelaxationClassType source)
		{
			return source;
		}
	}
}
