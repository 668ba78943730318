/*
 * Converts a cement class by numeric cast; a value with no internal member passes through
 * unchecked.
 */
using SyneLin.OpenModel.Material;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class CementClassConverter
	{
		public DataModel.Source.Materials.Concrete.CementClass Convert(ConcCementClass source)
		{
			return (DataModel.Source.Materials.Concrete.CementClass)source;
		}
	}
}
