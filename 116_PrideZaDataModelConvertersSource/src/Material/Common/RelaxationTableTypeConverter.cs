/*
 * Returns the internal relaxation table type unchanged; input and output share one type, so
 * nothing is converted.
 */
using PrideZa.DataModel.Source.Materials.PrestressSteel;
using PrideZa.DataModel.Source.Materials.Steel;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class RelaxationTableTypeConverter
	{
		public DataModel.Source.Materials.PrestressSteel.RelaxationTableType Convert(DataModel.Source.Materials.PrestressSteel.RelaxationTableType source)
		{
			return source;
		}
	}
}
