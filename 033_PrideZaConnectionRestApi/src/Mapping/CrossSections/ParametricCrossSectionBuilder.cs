using System;
using System.Collections.Generic;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionRestApi.Mapping.CrossSections
{
	/// <summary>
	/// Builds the library data of a parametric cross-section a client names: the shape's library id, its
	/// library defaults as numbered records, and the cross-section data that pairs the two.
	/// </summary>
	public static class ParametricCrossSectionBuilder
	{
		/// <summary>The library id of an authorable shape.</summary>
		/// <exception cref="ArgumentException">The name is not one of <see cref="ParametricShapeCatalog.ShapeNames"/>.</exception>
		public static Guid ResolveShapeGuid(string shapeType)
		{
			Guid? shapeId = ParametricShapeCatalog.IsAuthorable(shapeType) ? CssItemFactory.IdOf(shapeType) : null;
			if (shapeId == null)
			{
				throw new ArgumentException(
					$"'{shapeType}' is not a parametric shape. Shapes: {string.Join(", ", ParametricShapeCatalog.ShapeNames)}.",
					nameof(shapeType));
			}

			return shapeId.Value;
		}

		/// <summary>
		/// The shape and its library defaults: a length record (metres) per dimension, and for a dimension chosen
		/// from a list an enum record holding the default option.
		/// </summary>
		public static (CssParametricItem Shape, LibItemData Defaults) CreateShapeDefaults(Guid shapeId, string shapeType)
		{
			CssParametricItem shape = CssItemFactory.Create(shapeId);
			var defaults = new LibItemData { ShortName = shapeType, Data = new Dictionary<int, DataRec>() };
			foreach (CssParamDefine record in shape.Define(default).Define)
			{
				DataRec data = record.EnumDef is { Count: > 0 }
					? new DataWrapper<StringParam>(record.Id, new StringParam { Value = record.EnumDef[(int)record.DefaultValue].Value }).Data
					: new DataWrapper<DoubleParam>(record.Id, new DoubleParam { Value = record.DefaultValue }).Data;
				data.TypeValue = record.EnumDef is { Count: > 0 } ? TypeValue.Enum : TypeValue.Double;
				defaults.Data[record.Id] = data;
			}

			return (shape, defaults);
		}

		/// <summary>The cross-section data of a library shape with the given records.</summary>
		public static WsLibData ToCssData(Guid shapeId, LibItemData data)
			=> new WsLibData { TypeId = shapeId, LibData = data };
	}
}
