/*
 * Converts reinforcement class by casting its underlying number into the internal enum.
 */
using SyneLin.OpenModel.Material;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class ReinfClassConverter
	{
		public DataModel.Source.Materials.Reinforcement.Class Convert(ReinfClass source)
		{
			return (DataModel.Source.Materials.Reinforcement.Class)source;
		}
	}
}
