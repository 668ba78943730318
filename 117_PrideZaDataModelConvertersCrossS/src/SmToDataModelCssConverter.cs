/*
 * Converts a legacy cross-section with exactly one component into a new-model single-component
 * cross-section. Convert checks the component count, then builds the target from that component:
 * ConvertShape maps the geometry to a concrete shape, and ConvertMaterial passes EN 2023 concrete
 * to a material converter. Any other shape or material throws NotSupportedException. The
 * cross-section and its shape each get a fresh Guid, so converting the same source twice gives
 * different ids.
 */
using System;
using CI.Geometry2D;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.ECEN;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Converters.Materials.Concrete;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Concrete;

namespace PrideZa.DataModel.Converters.CrossSections
{
	/// <summary>Converts a legacy single-component concrete cross-section (EN 2023) to the new typed <see cref="SingleComponentCrossSection"/> cross-section model.</summary>
	public sealed class SmToDataModelCssConverter
	{
		private readonly SmToMaterialConcreteEn2023Converter material2023Converter = new();

		public SingleComponentCrossSection Convert(ICrossSection source)
		{
			// Exactly one component is required: zero or several components throw, and the message
			// names the actual count.
			if (source.Components.Items.Count != 1)
			{
				throw new NotSupportedException($"Cross-section '{source.Name}' has {source.Components.Items.Count} components; only a single-component cross-section is supported.");
			}

			ICssComponent component = source.Components.Items[0];

			// A library reference is created only when MPRLName is non-empty. A null or empty name
			// leaves LibraryReference null and ignores MprlTableID.
			var target = new SingleComponentCrossSection
			{
				Id = Guid.NewGuid(),
				Shape = ConvertShape(component.Geometry),
				Material = ConvertMaterial(component.Material),
				CrossSectionRotation = source.CrossSectionRotation,
				UserName = source.ExtractUserName(),
				LibraryReference = string.IsNullOrEmpty(source.MPRLName)
					? null
					: new NameTableMprlReference { Name = source.MPRLName, DatabaseTableUniqueId = source.MprlTableID }
			};

			return target;
		}

		/// <summary>
		/// Maps a legacy shape to a concrete shape. Only concrete shape types are supported.
		/// </summary>
		private static Shape ConvertShape(IRegion2D geometry)
		{
			switch (geometry)
			{
				case Rectangle2D rectangle:
					return new ConcreteRectangle { Id = Guid.NewGuid(), Width = rectangle.Width, Height = rectangle.Height };
				case ShapeO shapeO:
					return new ConcreteCircular { Id = Guid.NewGuid(), Diameter = shapeO.Diameter };
				case ShapeT shapeT:
					// The legacy flange and wall properties map to FlangeWidth and WebWidth.
					return new ConcreteT { Id = Guid.NewGuid(), Width = shapeT.Width, Height = shapeT.Height, FlangeWidth = shapeT.TopFlangeWidth, WebWidth = shapeT.WallWidth };
				case ShapeL shapeL:
					return new ConcreteL { Id = Guid.NewGuid(), Height = shapeL.H, Width = shapeL.B, FlangeThickness = shapeL.Th, WebThickness = shapeL.Sh };
				// Both haunches must be exactly zero. For example, Tfh = 0 and Bfh = 0 gives a
				// plain ConcreteI, while Tfh = 0.05 and Bfh = 0 falls through to
				// ConcreteIHaunched.
				case ShapeIBase shapeI when shapeI.Tfh == 0 && shapeI.Bfh == 0:
					return new ConcreteI
					{
						Id = Guid.NewGuid(),
						Height = shapeI.H,
						TopFlangeWidth = shapeI.Bh,
						BottomFlangeWidth = shapeI.Bs,
						TopFlangeThickness = shapeI.Th,
						BottomFlangeThickness = shapeI.Ts,
						WebThickness = shapeI.Tw
					};
				case ShapeIBase shapeI:
					return new ConcreteIHaunched
					{
						Id = Guid.NewGuid(),
						Height = shapeI.H,
						TopFlangeWidth = shapeI.Bh,
						BottomFlangeWidth = shapeI.Bs,
						TopFlangeThickness = shapeI.Th,
						BottomFlangeThickness = shapeI.Ts,
						WebThickness = shapeI.Tw,
						TopFlangeHaunch = shapeI.Tfh,
						BottomFlangeHaunch = shapeI.Bfh
					};
				// Any other region type, including non-concrete shapes, is rejected here.
				default:
					throw new NotSupportedException($"Unsupported legacy cross-section shape '{geometry.GetType()}'.");
			}
		}

		/// <summary>
		/// Only MatConcreteEN2023 is accepted. This method is non-static because it uses the
		/// converter instance held by the class.
		/// </summary>
		private MaterialBase ConvertMaterial(IMaterial material)
		{
			if (material is MatConcreteEN2023 concrete)
			{
				return this.material2023Converter.Convert(concrete);
			}

			throw new NotSupportedException($"Unsupported legacy cross-section material '{material.GetType()}'.");
		}
	}
}
