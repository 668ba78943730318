/*
 * Casts a reinforcement diagram type into the shared internal diagram enum by numeric value.
 */
using SyneLin.OpenModel.Material;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class StressStrainDiagramTypeConverter
	{
		public DataModel.Source.Materials.Common.DiagramType Convert(ReinfDiagramType source)
		{
			return (DataModel.Source.Materials.Common.DiagramType)source;
		}
	}
}
