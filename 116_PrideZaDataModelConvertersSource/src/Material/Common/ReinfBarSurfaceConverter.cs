/*
 * Casts a bar surface value across enums; an undefined number comes through as is.
 */
using SyneLin.OpenModel.Material;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class ReinfBarSurfaceConverter
	{
		public DataModel.Source.Materials.Reinforcement.BarSurface Convert(ReinfBarSurface source)
		{
			return (DataModel.Source.Materials.Reinforcement.BarSurface)source;
		}
	}
}
