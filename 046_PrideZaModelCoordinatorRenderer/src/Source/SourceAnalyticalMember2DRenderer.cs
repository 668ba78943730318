using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;
using PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

namespace PrideZa.ModelCoordinator.Renderer.Source;

// Renders an analytical 2D member as two parts per element: the extruded region and
// its outline.
public sealed class SourceAnalyticalMember2DRenderer(AdapterContext context, ChangeList changes, SourceAnalyticalMember2DViewModel3D viewModel)
	: DescribedRendererBase<SourceAnalyticalMember2DViewModel3D>(context, changes, viewModel)
{
	/// <summary>
	/// Arrow parts take negative ids, so they never collide with the element parts, which use ids
	/// from 0 up.
	/// </summary>
	const int FirstArrowPart = -1;
	const int NameLabel = 0;
	const int FirstLetterLabel = 1;
	/// <summary>
	/// Element i owns parts i * 2 (fill) and i * 2 + 1 (outline).
	/// </summary>
	const int PartsPerElement = 2;

	protected override void Describe(Description description)
	{
		description.Reads(ViewModel.Root);

		ISourceAnalyticalSceneViewModel3d scene = ViewModel.Scene;
		SceneSettingsViewModel labels = description.Reads(scene.LabelSettings);
		PaletteSettingViewModel palette = description.Reads(Context.Presentation.PaletteSettings);

		Color color = MemberColors.Of(ViewModel, palette, scene.IsDisabled, DisabledSceneColors.Member, AnalyticalMember2DStyle.Color);
		// The fill keeps an alpha of at most 45, the outline is opaque.
		Vector4 fill = ColorVectors.Of(Color.FromArgb(Math.Min(color.A, (byte)45), color));
		Vector4 outline = ColorVectors.Of(Color.FromArgb(255, color));
		bool selectable = scene.Members2DVisible;

		SourceAnalyticalElement2DViewModel3D[] elements = ViewModel.Elements.ToArray();

		for (int i = 0; i < elements.Length; i++)
		{
			Element2DShape? shape = elements[i].Shape;
			// A skipped element leaves its two ids unused, so the ids of later elements do not
			// shift.
			if (shape == null)
			{
				continue;
			}

			// Back to the drawing plane, so the Z lift is expressed in the element LCS.
			Region2D region = FlatRegion(shape.Region);
			// The height is read from the first outline point only. FlatRegion drops Z, and this
			// value puts it back.
			double plane = shape.Region.Outline.StartPoint.Z;
			// Eccentricity goes into the frame, not the mesh inputs, so it never changes the mesh
			// keys.
			CoordinateSystem frame = CoordinateSystem.Default with { Origin = new Point3D(0.0, 0.0, elements[i].EccentricityZ) };

			// The slab starts 5E-6 below the plane and is 1E-5 deep, so it is centred on the
			// plane. For a plane at 2.0 it spans 1.999995 to 2.000005.
			ExtrudedRegions.Inputs elementRegion = new(region, plane - 5E-6, 1E-5, []);
			description.Part(i * PartsPerElement, ExtrudedRegions.Key(elementRegion), elementRegion, ExtrudedRegions.Build,
				frame, fill, SceneCategories.Analytical, Material.Lit, SizeOnScreen.Default, true, selectable);

			// Only the outer boundary gets an outline. Openings are not drawn as lines.
			Outline boundary = new(region.Outline, plane);
			description.Part(i * PartsPerElement + 1, OutlineKey(boundary), boundary, BuildOutline,
				frame, outline, SceneCategories.Analytical, Context.Line(1.0f), SizeOnScreen.Default, true, selectable);
		}

		// OrderByDescending is stable, so the earliest element wins a tie. If that element has no
		// shape, the anchor falls back to the origin even when other elements have shapes.
		SourceAnalyticalElement2DViewModel3D? first = elements
			.OrderByDescending(element => element.EccentricityZ)
			.FirstOrDefault();
		Element2DShape? firstShape = first?.Shape;

		// The marker sits at the centre of the highest element, lifted by its eccentricity.
		Point3D anchor = firstShape != null
			? firstShape.Region.CenterPoint + new Vector3D(0.0, 0.0, first!.EccentricityZ)
			: new Point3D(0.0, 0.0, 0.0);

		MemberLcsMarker.Describe(description, FirstArrowPart, FirstLetterLabel, anchor,
			SceneCategories.Analytical, labels.LCSVisible, ViewModel.IsHidden);

		// The name uses the first element and is not lifted by eccentricity. With no elements or
		// no shape it sits at the origin.
		Point3D namePoint = elements.FirstOrDefault()?.Shape?.Region.CenterPoint ?? new Point3D(0.0, 0.0, 0.0);
		description.Label(NameLabel, ViewModel.Name, SceneLabels.Member, false, namePoint, SceneLabels.MemberStyle,
			SceneCategories.Analytical, labels.MemberLabelsVisible && !ViewModel.IsHidden && ViewModel.Layer.Visible);
	}

	// The outline's height and line make its cache key, so a moved member rebuilds it.
	static MeshKey OutlineKey(in Outline outline)
	{
		MeshKeyBuilder builder = new("region outline");
		builder.Add(outline.Height, 1E-6);
		MeshKeys.Add(ref builder, new Region2D(outline.Line));
		return builder.Build();
	}

	// The outline mesh. Segment chains are closed, so the last vertex links back to the first.
	static MeshData BuildOutline(Outline outline)
	{
		// PI / 9 is a 20 degree step for arcs.
		IReadOnlyList<Point2D> outer = Polygon2D.FromRegion(new Region2D(outline.Line), Math.PI / 9.0).Outer;

		Vector3[] vertices = new Vector3[outer.Count];
		// There is one segment per vertex and two indices per segment.
		uint[] segments = new uint[outer.Count * 2];

		for (int i = 0; i < outer.Count; i++)
		{
			vertices[i] = new Vector3((float)outer[i].X, (float)outer[i].Y, (float)outline.Height);
			segments[2 * i] = (uint)i;
			// With 4 points the segments are 0-1, 1-2, 2-3 and 3-0.
			segments[2 * i + 1] = (uint)((i + 1) % outer.Count);
		}

		return MeshData.Lines(vertices, segments);
	}

	// Converts the 3D patch shape to the drawing plane (Z = 0).
	static Region2D FlatRegion(Region3D region)
	{
		PolyLine2D outline = FlatLine(region.Outline);
		List<PolyLine2D> openings = [.. region.Openings.Select(FlatLine)];
		return new Region2D(outline, new CheckArray<PolyLine2D>(openings));
	}

	static PolyLine2D FlatLine(PolyLine3D line) => new([.. line.Segments.Select(FlatSegment)]);

	static Segment2D FlatSegment(Segment3D segment) => segment switch
	{
		ArcSegment3D arc => new ArcSegment2D(FlatPoint(arc.StartPoint), FlatPoint(arc.IntermedPoint), FlatPoint(arc.EndPoint)),
		_ => new LineSegment2D(FlatPoint(segment.StartPoint), FlatPoint(segment.EndPoint)),
	};

	static Point2D FlatPoint(Point3D point) => new(point.X, point.Y);

	// The positioned piece of the member outline, keyed and built alike.
	readonly record struct Outline(PolyLine2D Line, double Height);
}
