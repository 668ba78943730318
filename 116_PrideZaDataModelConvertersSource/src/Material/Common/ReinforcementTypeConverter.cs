/*
 * Casts the exchange reinforcement type to the internal enum; equal numbers, not names, decide the
 * match.
 */
using SyneLin.OpenModel.Material;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class ReinforcementTypeConverter
	{
		public DataModel.Source.Materials.Reinforcement.ReinforcementType Convert(ReinfType source)
		{
			return (DataModel.Source.Materials.Reinforcement.ReinforcementType)source;
		}
	}
}
