using System.Collections.Generic;
using System.Linq;
using PrideZa.Api.Connection.Model.Material;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionRestApi.Mapping.CrossSections
{
	/// <summary>Maps the library data of a cross-section onto the definition a client reads.</summary>
	public static class CrossSectionDefinitionMapper
	{
		/// <summary>
		/// The parametric definition of a library shape: each dimension by its slot name (lengths from length
		/// records, the chosen option from enum records), leaving out slots the shape keeps hidden.
		/// <paramref name="shapeType"/> names the shape, or null for the library's name of it.
		/// </summary>
		public static ConCrossSectionDefinition Map(WsLibData cssData, string shapeType)
		{
			CssParametricItem shape = CssItemFactory.Create(cssData.TypeId);
			string name = shapeType ?? shape.ShapeName;
			IReadOnlyDictionary<int, string> slotNames = ParametricShapeCatalog.SlotNamesOf(shape.GetType());
			var definition = new ConCrossSectionParametricDefinition { ShapeType = name };
			foreach (KeyValuePair<int, DataRec> record in cssData.LibData.Data.OrderBy(entry => entry.Key))
			{
				if (!slotNames.TryGetValue(record.Key, out string slotName) || ParametricShapeCatalog.IsHiddenSlot(name, slotName))
				{
					continue;
				}

				if (record.Value.TypeValue == TypeValue.Enum)
				{
					definition.Options[slotName] = cssData.LibData.ReadEnum(record.Key);
				}
				else
				{
					definition.Dimensions[slotName] = cssData.LibData.ReadDouble(record.Key);
				}
			}

			return definition;
		}
	}
}
