/*
 * Converts between CssInfo and the CssObjectData form. ToObjectData copies the shape, its id, the
 * rotation and the parent and component references. ToCssInfo picks a general, composed or
 * parametric builder from the shape id, and each builder pairs the shape's material slot types
 * with the given material ids by position. References are mapped between the Mprl and Custom
 * variants of CssRef and CssObjectDataRef.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml.Serialization;
using PrideZa.CssData.Data;
using PrideZa.CssData.Serialization;
using PrideZa.CssData.Shapes;

namespace PrideZa.CssData.Serialization
{
	public static class CssInfoSerializer
	{
		public static CssObjectData ToObjectData(CssInfo cssInfo, SerializationSettings? settings = null)
		{
			settings ??= new SerializationSettings();

			var shapeType = ShapeId.GetId(cssInfo.Shape);
			var cssData = new CssObjectData()
			{
				ShapeType = shapeType,
				Shape = cssInfo.Shape,
				Parent = ConvertRef(cssInfo.Parent),
				Rotation = cssInfo.Rotation
			};

			if (cssInfo is CssInfoComposed composed)
			{
				cssData.Component = ConvertRef(composed.Component);
			}

			// Eliminate Custom references if settings indicate so
			if (settings.IncludeUserRef == false)
			{
				// With IncludeUserRef false, only Custom references are dropped, and Mprl
				// references are kept.
				if (cssData.Parent is CssObjectDataRef.Custom)
					cssData.Parent = null;
				if (cssData.Component is CssObjectDataRef.Custom)
					cssData.Component = null;
			}

			return cssData;
		}

		public static CssInfo ToCssInfo(CssObjectData cssData, int[] materialIds)
		{
			ICssShape shape = cssData.Shape;
			Guid shapeId = ShapeId.GetId(shape);
			Type shapeType = ShapeId.GetType(shapeId);

			// Check if this is a general CSS shape
			if (shapeId == ShapeSteelGcss.Id)
			{
				// The general check runs before the sub-shape lookup, so a ShapeSteelGcss never
				// takes the composed path. CreateGeneral casts the shape to that type.
				return CreateGeneral(shape, cssData, materialIds);
			}

			// Check if this is a composed shape
			if (ShapeId.GetSubShapeId(shapeType) is Guid composedId)
			{
				// For composed shapes, the slot types come from the sub-section type, not from the
				// outer shape.
				Type subSectionType = ShapeId.GetType(composedId);
				return CreateComposed(shape, cssData, materialIds, subSectionType);
			}

			// Parametric shape
			return CreateParametric(shape, cssData, materialIds);
		}

		private static CssInfo CreateGeneral(ICssShape shape, CssObjectData cssData, int[] materials)
		{
			// Create MaterialSlots based on expected shape materials
			var slotTypes = ShapeId.GetMaterialSlots(shape);
			var materialSlots = CreateMaterialSlots(slotTypes, materials);

			// The general path passes null for both references, so any Parent in cssData is not
			// carried over.
			return new CssInfoGeneral(
				(ShapeSteelGcss)shape,
				materialSlots,
				null,
				null,
				cssData.Rotation
			);
		}

		private static CssInfo CreateComposed(ICssShape shape, CssObjectData cssData, int[] materials, Type subSectionType)
		{
			var slotTypes = ShapeId.GetMaterialSlots(subSectionType);
			var materialSlots = CreateMaterialSlots(slotTypes, materials);

			return new CssInfoComposed(
				shape,
				materialSlots,
				null,
				ConvertRef(cssData.Parent),
				ConvertRef(cssData.Component),
				cssData.Rotation
			);
		}

		private static CssInfo CreateParametric(ICssShape shape, CssObjectData cssData, int[] materials)
		{
			var slotTypes = ShapeId.GetMaterialSlots(shape);
			var materialSlots = CreateMaterialSlots(slotTypes, materials);

			return new CssInfo(
				shape,
				materialSlots,
				null,
				ConvertRef(cssData.Parent),
				cssData.Rotation
			);
		}

		private static List<MaterialSlot> CreateMaterialSlots(MaterialSlotType[] materialSlotTypes, int[] materials)
		{
			var slots = new List<MaterialSlot>();
			for (int i = 0; i < materialSlotTypes.Length; i++)
			{
				// Ids are matched to slot types by index. With 2 slot types and materials [5, 9,
				// 3], the slots are (type0, 5) and (type1, 9), and 3 is ignored. A shorter
				// materials array throws IndexOutOfRangeException.
				var slot = new MaterialSlot(materialSlotTypes[i], materials[i]);
				slots.Add(slot);
			}
			return slots;
		}

		/// <summary>
		/// A null or unrecognised CssRef becomes null here.
		/// </summary>
		private static CssObjectDataRef? ConvertRef(CssRef? cssRefData)
		{
			if (cssRefData is CssRef.Mprl mprl)
			{
				return new CssObjectDataRef.Mprl(mprl.TableId, mprl.ElementName);
			}
			if (cssRefData is CssRef.Custom custom)
			{
				return new CssObjectDataRef.Custom(custom.Id, false);
			}
			return null;
		}

		private static CssRef? ConvertRef(CssObjectDataRef? cssRefData)
		{
			if (cssRefData == null)
				return null;

			return ConvertRefData(cssRefData);
		}

		private static CssRef ConvertRefData(CssObjectDataRef cssRefData)
		{
			if (cssRefData is CssObjectDataRef.Mprl mprl)
			{
				return new CssRef.Mprl(mprl.TableId, mprl.ElementName);
			}
			if (cssRefData is CssObjectDataRef.Custom custom)
			{
				return new CssRef.Custom(custom.Id, false);
			}
			// Unlike the opposite direction, an unrecognised data reference throws here instead of
			// becoming null.
			throw new NotSupportedException($"Reference type '{cssRefData.GetType().FullName}' is not supported.");
		}
	}
}
