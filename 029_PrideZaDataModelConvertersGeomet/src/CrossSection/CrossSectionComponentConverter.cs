using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection
{
	/// <summary>
	/// Converts a Source <see cref="CrossSectionComponent"/> holding a single plate component (a region outline
	/// + material) into a Geometric <see cref="SingleComponentCrossSection"/> (an axis-aligned <see cref="SteelRolledRectangle"/>
	/// + material), or returns the custom target its conversion mapping supplies.
	/// </summary>
	public class CrossSectionComponentConverter : ModelItemConverter<CrossSectionComponent, Entity, DataModel.CrossSections.CrossSection, Entity>
	{
		/// <summary>
		/// Allowed fraction of the outline's bounding-box area that its shoelace area may differ by
		/// before the outline counts as non-rectangular.
		/// </summary>
		private const double RectangularityTolerance = 1e-6;

		/// <summary>
		/// Logs the progress of each cross-section conversion.
		/// </summary>
		private readonly ICssConverterLogger _logger;

		public CrossSectionComponentConverter(ICssConverterLogger logger) { _logger = logger; }

		/// <inheritdoc/>
		protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
		{
			// A null obj reaches the throw. An obj of another type fails at the cast instead.
			CrossSectionComponent cssSource = (CrossSectionComponent)obj ?? throw new ArgumentNullException(nameof(cssSource));

			_logger.CssStarted(cssSource.Id);

			// Custom mapping: the conversion mapping supplies a resolved custom cross-section target for this CSS — return it,
			// bypassing the plate-rectangle build.
			if (ctx.GetModelItemMapping() is IPhysicalItemMappingLookup mappingLookup
				&& mappingLookup.TryGetCrossSectionMapping(cssSource, out var csMapping))
			{
				// A mapping with a null CustomTarget falls through to the plate build below.
				DataModel.CrossSections.CrossSection? customTarget = csMapping.CustomTarget;
				if (customTarget != null)
				{
					// Other custom target types are returned as supplied, without the source
					// material or rotation.
					if (customTarget is SingleComponentCrossSection customComp)
					{
						// Checked before Components[0] is read, so an empty section fails here
						// with a logged error rather than an index error.
						if (cssSource.Components.Count == 0)
						{
							var ex = new NotSupportedException($"Cross-section '{cssSource.Name}' has no components to take the material of its custom conversion from.");
							_logger.CssFailed(ex);
							throw ex;
						}
						// A single-component custom cross-section takes the material of the source component
						// and the rotation of the source cross-section.
						var converterMat = ctx.Import<MaterialBase>(cssSource.Components[0].Material!);
						customTarget = CustomCrossSectionTarget.WithSourceMaterialAndRotation(
							ctx, customComp, converterMat, cssSource.CrossSectionRotation);
						_logger.CustomTargetApplied(cssSource.Id, cssSource.Name, customTarget.GetType().Name, customTarget.Id);
					}

					// A custom target logs empty ids for material and shape.
					_logger.Properties(Guid.Empty, customTarget.UserName ?? cssSource.Name, Guid.Empty);

					_logger.CssSucceeded(customTarget.Id);

					return customTarget;
				}
				if (csMapping.CustomTarget != null)
				{
					throw new InvalidOperationException(
						$"Custom conversion for cross-section '{cssSource.Name}' has type '{csMapping.CustomTarget.GetType().Name}' but converter expects 'CrossSection'.");
				}
			}

			// Sections with zero or several components can only pass through a custom mapping
			// above.
			if (cssSource.Components.Count != 1)
			{
				throw new NotSupportedException(
					$"Cross-section '{cssSource.Name}' has {cssSource.Components.Count} components. Only single-component (plate) sections are supported.");
			}

			CssComponent component = cssSource.Components[0];
			if (component.Material == null)
			{
				throw new InvalidOperationException($"Component of cross-section '{cssSource.Name}' has no material.");
			}

			MaterialBase material = ctx.Import<MaterialBase>(component.Material);
			SteelRolledRectangle rectangle = BuildRectangleFromOutline(cssSource.Name, component.Geometry);

			var csc = new SingleComponentCrossSection()
			{
				Shape = rectangle,
				Material = material,
			};
			// The source rotation is carried over unchanged; the rectangle itself stays
			// axis-aligned.
			csc.CrossSectionRotation = cssSource.CrossSectionRotation;
			csc.UserName = cssSource.Name;

			_logger.Properties(csc.Material.Id, csc.UserName ?? cssSource.Name, csc.Shape.Id);

			_logger.CssSucceeded(csc.Id);

			return csc;
		}

		/// <summary>
		/// Builds a <see cref="SteelRolledRectangle"/> from the bounding box of the plate component's outline, the region's
		/// exterior <see cref="PrideZa.DataModel.Common.Geometry2D.PolyLine2D"/>. No transform is applied, so the shape stays axis-aligned.
		/// Validates the outline is a solid, non-degenerate, axis-aligned rectangle with only straight edges.
		/// </summary>
		private static SteelRolledRectangle BuildRectangleFromOutline(string name, PrideZa.DataModel.Common.Geometry2D.Region2D region)
		{
			if (region.Openings.Count > 0)
			{
				throw new NotSupportedException(
					$"Cross-section '{name}' has an outline with openings; only solid rectangular plates are supported.");
			}

			// The points are materialised because they are read five times. A curved segment
			// therefore throws here, before any measuring. An outline with no segments gives one
			// point and fails as degenerate.
			var points = EnumerateOutlinePoints(name, region.Outline).ToList();
			double minX = points.Min(p => p.X);
			double maxX = points.Max(p => p.X);
			double minY = points.Min(p => p.Y);
			double maxY = points.Max(p => p.Y);
			double width = maxX - minX;
			double height = maxY - minY;

			if (width <= 0 || height <= 0)
			{
				throw new NotSupportedException($"Cross-section '{name}' has a degenerate outline (width={width}, height={height}).");
			}

			// An axis-aligned rectangle (not e.g. a rhombus sharing the same bounding box) has shoelace area == width * height.
			double shoelace = Math.Abs(OperationConverterHelpers.ShoelaceArea(points));
			// For a 200 × 10 plate the expected area is 2000 and the allowed difference is 0.002.
			// A rhombus in the same box has area 1000 and is rejected.
			double expectedArea = width * height;
			if (Math.Abs(shoelace - expectedArea) > RectangularityTolerance * expectedArea)
			{
				throw new NotSupportedException(
					$"Cross-section '{name}' has a non-rectangular outline; only axis-aligned rectangular plates are supported.");
			}

			// Only width and height are kept. Where the outline sat relative to the origin is
			// dropped.
			var rectangle = new SteelRolledRectangle
			{
				Width = width,
				Height = height,
			};

			return rectangle;
		}

		/// <summary>
		/// Yields the outline's ordered corner points — its starting point, then each segment's end point — requiring every edge to be
		/// a straight 2D line segment.
		/// </summary>
		private static IEnumerable<PrideZa.DataModel.Common.Geometry2D.Point2D> EnumerateOutlinePoints(string name, PrideZa.DataModel.Common.Geometry2D.PolyLine2D outline)
		{
			// Lazy: the curved-segment exception is raised while the caller enumerates, not when
			// this is called.
			yield return outline.StartPoint;
			foreach (PrideZa.DataModel.Common.Geometry2D.Segment2D segment in outline.Segments)
			{
				if (segment is not PrideZa.DataModel.Common.Geometry2D.LineSegment2D)
				{
					throw new NotSupportedException(
						$"Cross-section '{name}' has a curved outline segment; only straight-edged rectangular plates are supported.");
				}
				yield return segment.EndPoint;
			}
		}
	}
}
