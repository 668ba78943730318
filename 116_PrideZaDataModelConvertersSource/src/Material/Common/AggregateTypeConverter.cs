/*
 * Casts an exchange aggregate type to the internal enum by underlying number, not by member name.
 */
using SyneLin.OpenModel.Material;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class AggregateTypeConverter
	{
		public DataModel.Source.Materials.Concrete.AggregateType Convert(ConcAggregateType source)
		{
			return (DataModel.Source.Materials.Concrete.AggregateType)source;
		}
	}
}
