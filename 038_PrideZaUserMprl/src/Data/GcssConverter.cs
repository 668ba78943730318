/*
 * Converts between the stored GeneralCrossSection entity and the GeneralCrossSectionShapeData
 * model, in both directions, by copying values field by field. ToShapeData turns each stored part
 * into a Component, rebuilding its shape object from JSON through Shape.Get. It also copies each
 * stress point and fills a GcssCharacteristics block with the section properties.
 * ToGeneralCrossSection does the reverse and wraps each component's shape in a new Shape that
 * serializes it. The caller must supply the name and owning Table, which the shape data does not
 * carry.
 */
using System;
using System.Linq;
using PrideZa.CssData.Shapes;
using PrideZa.UserMprl.Infrastructure.Entities;
using static PrideZa.CssData.Shapes.GeneralCrossSectionShapeData;

namespace PrideZa.UserMprl.Data
{
	public static class GcssConverter
	{
		/// <summary>
		/// Reads whatever Parts and StressPoints currently hold on the entity. If any part's stored
		/// JSON cannot be turned back into a shape, Shape.Get throws and the whole conversion fails
		/// with no partial result.
		/// </summary>
		public static GeneralCrossSectionShapeData ToShapeData(GeneralCrossSection generalCrossSection)
		{
			// The entity's X0 and Y0 map to the lower-case x0 and y0 here; every other property
			// keeps the same name on both sides.
			var gcssParams = new GcssCharacteristics()
			{
				A = generalCrossSection.A,
				Av1 = generalCrossSection.Av1,
				Av2 = generalCrossSection.Av2,
				Sx = generalCrossSection.Sx,
				Sy = generalCrossSection.Sy,
				Ix = generalCrossSection.Ix,
				Iy = generalCrossSection.Iy,
				I1 = generalCrossSection.I1,
				I2 = generalCrossSection.I2,
				Alpha = generalCrossSection.Alpha,
				It = generalCrossSection.It,
				Ixy = generalCrossSection.Ixy,
				Cgx = generalCrossSection.Cgx,
				Cgy = generalCrossSection.Cgy,
				PaintingSurface = generalCrossSection.PaintingSurface,
				Wpl1 = generalCrossSection.Wpl1,
				Wpl2 = generalCrossSection.Wpl2,
				Wel1 = generalCrossSection.Wel1,
				Wel2 = generalCrossSection.Wel2,
				Iw = generalCrossSection.Iw,
				Rgx = generalCrossSection.Rgx,
				Rgy = generalCrossSection.Rgy,
				Rg1 = generalCrossSection.Rg1,
				Rg2 = generalCrossSection.Rg2,
				x0 = generalCrossSection.X0,
				y0 = generalCrossSection.Y0,
			};

			// Id and the ZeroPoint, Prev, Next and Related ids are copied unchanged. Any of these
			// ids that refers to another part's Id therefore still matches after conversion.
			var components = generalCrossSection.Parts.Select(x => new Component
			{
				Id = x.Id,
				Name = x.Name,
				Shape = x.Shape.Get(),
				InsertPointID = x.InsertPointID,
				OffsetY = x.OffsetY,
				OffsetZ = x.OffsetZ,
				Rotation = x.Rotation,
				InsertionPointRotation = x.InsertionPointRotation,
				MirrorY = x.MirrorY,
				MirrorZ = x.MirrorZ,
				MeshSize = x.MeshSize,
				ZeroPointID = x.ZeroPointID,
				PrevComponentID = x.PrevComponentID,
				NextComponentID = x.NextComponentID,
				RelatedComponentID = x.RelatedComponentID,
				CustomMeshSize = x.CustomMeshSize
			}).ToList();

			var stressPoints = generalCrossSection.StressPoints.Select(x => new StressPoint
			{
				Id = x.Id,
				CssPartId = x.CssPartId,
				CssPartInsertPoint = x.CssPartInsertPoint,
				OffsetY = x.OffsetY,
				OffsetZ = x.OffsetZ,
				PointType = x.PointType,
				SectionAngle = x.SectionAngle,
				UserDefined = x.UserDefined,
				Index = x.Index
			}).ToList();

			return new GeneralCrossSectionShapeData(components, gcssParams, stressPoints);
		}

		/// <summary>
		/// The returned entity gets no Id, and its children get no GeneralCrossSectionId. They are
		/// tied to it only through the Parts and StressPoints lists, which EF Core uses to fill the
		/// foreign keys when the graph is added.
		/// </summary>
		public static GeneralCrossSection ToGeneralCrossSection(string name, GeneralCrossSectionShapeData shapeData, Table table)
		{
			// Each part's Shape is built with the ICssShape constructor, which records the type id
			// and serializes the shape to JSON using its runtime type.
			return new GeneralCrossSection()
			{
				Name = name,
				Table = table,

				Parts = shapeData.Components.Values.Select(c => new GeneralCrossSectionPart
				{
					Id = c.Id,
					Name = c.Name,
					Shape = new Shape(c.Shape),
					InsertPointID = c.InsertPointID,
					OffsetY = c.OffsetY,
					OffsetZ = c.OffsetZ,
					Rotation = c.Rotation,
					InsertionPointRotation = c.InsertionPointRotation,
					MirrorY = c.MirrorY,
					MirrorZ = c.MirrorZ,
					MeshSize = c.MeshSize,
					ZeroPointID = c.ZeroPointID,
					PrevComponentID = c.PrevComponentID,
					NextComponentID = c.NextComponentID,
					RelatedComponentID = c.RelatedComponentID,
					CustomMeshSize = c.CustomMeshSize
				}).ToList(),

				StressPoints = shapeData.StressPoints.Values.Select(s => new GcssStressPoint
				{
					Id = s.Id,
					CssPartId = s.CssPartId,
					CssPartInsertPoint = s.CssPartInsertPoint,
					OffsetY = s.OffsetY,
					OffsetZ = s.OffsetZ,
					PointType = s.PointType,
					SectionAngle = s.SectionAngle,
					UserDefined = s.UserDefined,
					Index = s.Index
				}).ToList(),

				A = shapeData.Characteristics.A,
				Av1 = shapeData.Characteristics.Av1,
				Av2 = shapeData.Characteristics.Av2,
				Sx = shapeData.Characteristics.Sx,
				Sy = shapeData.Characteristics.Sy,
				Ix = shapeData.Characteristics.Ix,
				Iy = shapeData.Characteristics.Iy,
				I1 = shapeData.Characteristics.I1,
				I2 = shapeData.Characteristics.I2,
				Alpha = shapeData.Characteristics.Alpha,
				It = shapeData.Characteristics.It,
				Ixy = shapeData.Characteristics.Ixy,
				Cgx = shapeData.Characteristics.Cgx,
				Cgy = shapeData.Characteristics.Cgy,
				PaintingSurface = shapeData.Characteristics.PaintingSurface,
				Wpl1 = shapeData.Characteristics.Wpl1,
				Wpl2 = shapeData.Characteristics.Wpl2,
				Wel1 = shapeData.Characteristics.Wel1,
				Wel2 = shapeData.Characteristics.Wel2,
				Iw = shapeData.Characteristics.Iw,
				Rgx = shapeData.Characteristics.Rgx,
				Rgy = shapeData.Characteristics.Rgy,
				Rg1 = shapeData.Characteristics.Rg1,
				Rg2 = shapeData.Characteristics.Rg2,
				X0 = shapeData.Characteristics.x0,
				Y0 = shapeData.Characteristics.y0
			};
		}
	}
}
