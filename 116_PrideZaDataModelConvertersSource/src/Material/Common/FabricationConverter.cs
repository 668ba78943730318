/*
 * Maps reinforcement fabrication by enum cast, keeping the number and ignoring member names.
 */
using SyneLin.OpenModel.Material;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class FabricationConverter
	{
		public DataModel.Source.Materials.Reinforcement.Fabrication Convert(ReinfFabrication source)
		{
			return (DataModel.Source.Materials.Reinforcement.Fabrication)source;
		}
	}
}
