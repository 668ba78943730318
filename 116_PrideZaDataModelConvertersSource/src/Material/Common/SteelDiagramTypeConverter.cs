/*
 * Casts a steel diagram type to the internal stress-strain enum by underlying value.
 */
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class SteelDiagramTypeConverter
	{
		public DataModel.Source.Materials.Steel.StressStrainDiagramType Convert(SyneLin.OpenModel.Material.SteelDiagramType source)
		{
			return (DataModel.Source.Materials.Steel.StressStrainDiagramType)source;
		}
	}
}
