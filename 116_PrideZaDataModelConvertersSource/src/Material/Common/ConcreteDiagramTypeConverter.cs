/*
 * Casts a concrete diagram type to the internal enum; matching relies on equal underlying values.
 */
using SyneLin.OpenModel.Material;
using System;

namespace PrideZa.DataModel.Converters.Source.Material.Common
{
	public class ConcreteDiagramTypeConverter
	{
		public DataModel.Source.Materials.Concrete.DiagramType Convert(ConcDiagramType source)
		{
			return (DataModel.Source.Materials.Concrete.DiagramType)source;
		}
	}
}
