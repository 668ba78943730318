/*
 * Turns an anchor view model into scene block references, one set per entry in
 * ViewModel.Positions. In full mode, AnchorAssemblyLayout supplies the z offsets of shank, washer
 * plate, nut washer, nut, jam nut, jam washer and hook bend, and a null offset leaves that part
 * out. In sketch mode, the parts come from SimplifiedFastenerEntities instead. Each part goes
 * through AddComponent with a cache key built from its dimensions, so equal parts get equal keys,
 * and every reference made is kept in one list. Cleanup, UpdateLayer, UpdateColor and
 * UpdateVisibility all walk that list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using devDept.Eyeshot.Entities;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

/// <summary>
/// Draws ordinary and reinforcement anchor assemblies as one reusable component each.
/// </summary>
public sealed class AnchorRenderer : RendererEyeshotBase<AnchorViewModel3D>
{
	/// <summary>
	/// Facet count for round parts; the hook tube's cross-section uses the same count.
	/// </summary>
	private const int RoundSlices = 24;
	/// <summary>
	/// A six-slice cylinder gives the nuts their hexagonal outline.
	/// </summary>
	private const int HexSlices = 6;
	/// <summary>
	/// Segments along the quarter-circle hook, giving HookArcSegments + 1 rings of vertices.
	/// </summary>
	private const int HookArcSegments = 12;
	/// <summary>
	/// Filled only by AddComponent and emptied only by Cleanup, so it always holds the references
	/// currently in the scene.
	/// </summary>
	private readonly List<BlockWithEdgeReference> references = new();

	public AnchorRenderer(
		ISceneController sceneController,
		IBlockManager blockManager,
		IShapeManager shapeManager,
		AnchorViewModel3D viewModel,
		IRendererEyeshotLogger? logger)
		: base(sceneController, viewModel, blockManager, shapeManager, logger)
	{
	}

	/// <summary>
	/// Colour and visibility changes patch existing references in place, while every geometry
	/// property queues a full rebuild.
	/// </summary>
	protected override void SetupBinding()
	{
		Bind(x => x.IsHighlighted, UpdateColor);
		Bind(x => x.IsSelected, UpdateColor);
		Bind(SceneController.PresentationSettings, x => x.PaletteSettings.Bolts, UpdateColor);
		// Visibility changes request a regenerate, not just a render.
		Bind(x => x.Scene.ConnectionsVisible, () => { UpdateVisibility(); ScreenUpdateManager.RequestRegenerate(); });

		void rebuild() => RebuildEntities();
		Bind(x => x.Length, rebuild);
		Bind(x => x.Diameter, rebuild);
		Bind(x => x.NutThickness, rebuild);
		Bind(x => x.NutDiameter, rebuild);
		Bind(x => x.WasherThickness, rebuild);
		Bind(x => x.WasherDiameter, rebuild);
		Bind(x => x.WasherAtNut, rebuild);
		Bind(x => x.WasherPlateThickness, rebuild);
		Bind(x => x.WasherPlateDimension, rebuild);
		Bind(x => x.DrawWasherPlate, rebuild);
		Bind(x => x.IsRectangularWasherPlate, rebuild);
		Bind(x => x.DrawHook, rebuild);
		Bind(x => x.HookLength, rebuild);
		Bind(x => x.DrawJamNut, rebuild);
		Bind(x => x.JamNutPosition, rebuild);
		Bind(x => x.ShankExtension, rebuild);
		Bind(x => x.IsReinforcement, rebuild);
		Bind(x => x.MandrelDiameter, rebuild);
		Bind(x => x.ReinforcementHookLength, rebuild);
		Bind(x => x.Positions, rebuild);
		Bind(x => x.HookRotations, rebuild);
	}

	protected override void CreateSceneEntities(SceneUpdateItem updateItem)
	{
		if (IsSketch())
		{
			CreateSimplifiedEntities(updateItem);
			return;
		}

		var layout = AnchorAssemblyLayout.Create(ViewModel);
		if (layout is null)
			return;

		// Shank length is the span between layout bounds, e.g. top 300 and bottom -50 give 350 and
		// the key "…_L350".
		double shankRadius = layout.ShankRadius, shankLength = layout.ShankTop - layout.ShankBottom;
		double nutRadius = layout.NutRadius, nutThickness = ViewModel.NutThickness;
		double washerDiameter = layout.NutWasherDiameter, washerThickness = ViewModel.WasherThickness;
		var positions = ViewModel.Positions;
		for (int index = 0; index < positions.Count; index++)
		{
			var position = positions[index];
			AddCylinderComponent(updateItem, position, layout.ShankBottom,
				"STEELANCHOR_SHANK_D" + Fmt(ViewModel.Diameter) + "_L" + Fmt(shankLength),
				() => CreateCylinder(shankRadius, shankLength, RoundSlices, Mesh.natureType.Smooth));
			if (layout.WasherPlateBottom is { } plateBottom)
				AddWasherPlate(updateItem, position, plateBottom, ViewModel.WasherPlateThickness);
			if (layout.NutWasherBottom is { } nutWasherBottom)
				AddNutWasher(updateItem, position, nutWasherBottom, washerDiameter, washerThickness);
			// Nut and jam nut build identical geometry but use different key prefixes, so each
			// gets its own block.
			if (layout.NutBottom is { } nutBottom)
				AddCylinderComponent(updateItem, position, nutBottom,
					"STEELANCHOR_NUT_D" + Fmt(nutRadius * 2) + "_H" + Fmt(nutThickness),
					() => CreateCylinder(nutRadius, nutThickness, HexSlices, Mesh.natureType.Plain));
			if (layout.JamNutBottom is { } jamNutBottom)
				AddCylinderComponent(updateItem, position, jamNutBottom,
					"STEELANCHOR_JAMNUT_D" + Fmt(nutRadius * 2) + "_H" + Fmt(nutThickness),
					() => CreateCylinder(nutRadius, nutThickness, HexSlices, Mesh.natureType.Plain));
			if (layout.JamWasherBottom is { } jamWasherBottom)
				AddNutWasher(updateItem, position, jamWasherBottom, washerDiameter, washerThickness);
			if (layout.Bend is { } bend)
			{
				// ElementAtOrDefault yields rotation 0 for any position beyond the end of
				// HookRotations.
				AddBend(updateItem, position, bend, ViewModel.HookRotations.ElementAtOrDefault(index),
					$"STEELANCHOR_HOOKBEND_R{Fmt(bend.Radius)}_T{Fmt(shankRadius)}_Z{Fmt(bend.ArcStart)}",
					() => CreateHookBend(bend.Radius, shankRadius, bend.ArcStart),
					"STEELANCHOR_HOOKLEG_R" + Fmt(shankRadius) + "_L" + Fmt(bend.TailLength),
					() => CreateHorizontalCylinder(shankRadius, bend.TailLength, RoundSlices));
			}
		}
	}

	/// <summary>
	/// Sketch-mode variant. The part list is built once and reused for every position, and a null
	/// layout draws nothing.
	/// </summary>
	private void CreateSimplifiedEntities(SceneUpdateItem updateItem)
	{
		SimplifiedFastenerLayout? layout = SimplifiedFastenerLayout.ForAnchor(ViewModel);
		if (layout is null)
			return;

		double radius = layout.ShankRadius;
		List<(string Key, double Offset, System.Func<IEnumerable<Entity>> Create)> parts = SimplifiedFastenerEntities
			.Parts(ViewModel, layout)
			.ToList();
		var positions = ViewModel.Positions;
		for (int index = 0; index < positions.Count; index++)
		{
			Point3D position = positions[index];
			foreach ((string key, double offset, System.Func<IEnumerable<Entity>> create) in parts)
			{
				AddCylinderComponent(updateItem, position, offset, key, create);
			}
			if (layout.Bend is { } bend)
				AddBend(updateItem, position, bend, ViewModel.HookRotations.ElementAtOrDefault(index),
					SimplifiedFastenerEntities.BendKey(radius, bend),
					() => [SimplifiedFastenerEntities.WithoutEdges(CreateHookBendMesh(bend.Radius, radius, bend.ArcStart))],
					SimplifiedFastenerEntities.TailKey(radius, bend.TailLength),
					() => SimplifiedFastenerEntities.CrossedTail(ViewModel, radius, bend.TailLength));
		}
	}

	/// <summary>
	/// Each entry is copied to a local so it can be passed by ref; clearing the list afterwards
	/// lets the next CreateSceneEntities start empty.
	/// </summary>
	protected override void Cleanup(SceneUpdateItem updateItem)
	{
		for (int index = 0; index < references.Count; index++)
		{
			BlockWithEdgeReference reference = references[index];
			RemoveReference(ref reference, updateItem);
		}
		references.Clear();
	}

	protected override void UpdateLayer(string? layerName)
	{
		foreach (BlockWithEdgeReference reference in references)
			UpdateReferenceLayer(reference, layerName);
	}

	protected override void OnHiddenChanged()
	{
		UpdateVisibility();
		ScreenUpdateManager.RequestRegenerate();
	}

	/// <summary>
	/// WasherPlateDimension is the side length for a square plate but the radius for a round one,
	/// which is why the round key doubles it.
	/// </summary>
	private void AddWasherPlate(SceneUpdateItem updateItem, Point3D position, double zOffset, double thickness)
	{
		double dimension = ViewModel.WasherPlateDimension;
		if (ViewModel.IsRectangularWasherPlate)
			AddComponent(updateItem, position, new Vector3D(0, 0, zOffset),
				"STEELANCHOR_PLATE_S" + Fmt(dimension) + "_H" + Fmt(thickness),
				() => CreateBox(dimension, thickness));
		else
			AddCylinderComponent(updateItem, position, zOffset,
				"STEELANCHOR_PLATE_D" + Fmt(dimension * 2) + "_H" + Fmt(thickness),
				() => CreateCylinder(dimension, thickness, RoundSlices, Mesh.natureType.Smooth));
	}

	/// <summary>
	/// Takes a diameter, so it is halved for the cylinder radius while the key keeps the diameter.
	/// </summary>
	private void AddNutWasher(SceneUpdateItem updateItem, Point3D position, double zOffset, double diameter, double thickness)
		=> AddCylinderComponent(updateItem, position, zOffset,
			"STEELANCHOR_WASHER_D" + Fmt(diameter) + "_H" + Fmt(thickness),
			() => CreateCylinder(diameter / 2.0, thickness, RoundSlices, Mesh.natureType.Smooth));

	/// <summary>
	/// The bend is placed at the shank origin. The tail is shifted by -bend.Radius in x and TailZ
	/// in z, where the arc ends, and it shares the bend's rotation. A zero or negative tail length
	/// adds no tail.
	/// </summary>
	private void AddBend(SceneUpdateItem updateItem, Point3D position, AnchorBend bend, double rotation,
		string bendKey, System.Func<IEnumerable<Entity>> createBend,
		string tailKey, System.Func<IEnumerable<Entity>> createTail)
	{
		AddComponent(updateItem, position, new Vector3D(0, 0, 0), bendKey, createBend, rotation);
		if (bend.TailLength > 0)
			AddComponent(updateItem, position, new Vector3D(-bend.Radius, 0, bend.TailZ), tailKey, createTail, rotation);
	}

	private void AddCylinderComponent(
		SceneUpdateItem updateItem,
		Point3D position,
		double zOffset,
		string cacheKey,
		System.Func<IEnumerable<Entity>> factory)
		=> AddComponent(updateItem, position, new Vector3D(0, 0, zOffset), cacheKey, factory);

	/// <summary>
	/// PartFrame combines the anchor position, the local offset and the rotation into the placement
	/// plane. Only results that are BlockWithEdgeReference get edge styling and are tracked, so
	/// anything else is never cleaned up or recoloured by this class.
	/// </summary>
	private void AddComponent(
		SceneUpdateItem updateItem,
		Point3D position,
		Vector3D localOffset,
		string cacheKey,
		System.Func<IEnumerable<Entity>> factory,
		double rotation = 0)
	{
		var plane = AnchorAssemblyLayout.PartFrame(position, localOffset, rotation);
		if (AddReference(
			cacheKey,
			factory,
			applyParentColor: true,
			GetColor(),
			updateItem,
			plane,
			ViewModel.Layer.Name,
			true,
			GetVisibility(),
			0.5f,
			1d,
			1d,
			1d,
			(originalKey, blockName) => new BlockWithEdgeReference(originalKey, ViewModel, blockName)) is BlockWithEdgeReference reference)
		{
			reference.EdgeColor = GetColor();
			reference.UnlitEdges = true;
			if (IsSketch())
				reference.LineWeight = 0.64f;
			references.Add(reference);
		}
	}

	/// <summary>
	/// The cylinder stands on z = 0 along +Z. The quarter turn about its own axis only changes
	/// which way the facets face.
	/// </summary>
	private static IEnumerable<Entity> CreateCylinder(double radius, double height, int slices, Mesh.natureType nature)
	{
		var mesh = Mesh.CreateCylinder(radius, height, slices, nature);
		mesh.Rotate(System.Math.PI / 2.0, devDept.Geometry.Vector3D.AxisZ);
		yield return new MeshWithEdge(mesh) { LightWeight = true };
	}

	private static IEnumerable<Entity> CreateHorizontalCylinder(double radius, double length, int slices)
	{
		var mesh = Mesh.CreateCylinder(radius, length, slices, Mesh.natureType.Smooth);
		// A -π/2 turn about Y maps the cylinder's +Z axis onto -X, so the tail runs horizontally
		// away from its origin.
		mesh.Rotate(-System.Math.PI / 2.0, devDept.Geometry.Vector3D.AxisY);
		yield return new MeshWithEdge(mesh) { LightWeight = true };
	}

	private static IEnumerable<Entity> CreateBox(double side, double thickness)
	{
		var box = Mesh.CreateBox(side, side, thickness);
		// Centres the box in x and y with its base at z = 0, matching how the cylinders are
		// placed.
		box.Translate(new devDept.Geometry.Vector3D(-side / 2.0, -side / 2.0, 0));
		yield return new MeshWithEdge(box) { LightWeight = true };
	}

	private static IEnumerable<Entity> CreateHookBend(double bendRadius, double tubeRadius, double arcStart)
	{
		yield return new MeshWithEdge(CreateHookBendMesh(bendRadius, tubeRadius, arcStart)) { LightWeight = true };
	}

	/// <summary>
	/// Sweeps a circular cross-section of tubeRadius along a quarter circle of bendRadius centred
	/// at (-bendRadius, 0, arcStart). Ring 0 sits on the shank axis at arcStart, and the last ring
	/// ends at (-bendRadius, 0, arcStart - bendRadius). The tube ends are left open.
	/// </summary>
	private static Mesh CreateHookBendMesh(double bendRadius, double tubeRadius, double arcStart)
	{
		var origin = new devDept.Geometry.Point3D(-bendRadius, 0, arcStart);
		const int radialSegments = RoundSlices;
		var rings = new System.Collections.Generic.List<devDept.Geometry.Point3D[]>(HookArcSegments + 1);
		for (int ring = 0; ring <= HookArcSegments; ring++)
		{
			// Angles run from 0 down to -π/2; with 12 segments, ring 6 is at -π/4.
			double angle = (-System.Math.PI / 2.0) * ring / HookArcSegments;
			double cos = System.Math.Cos(angle), sin = System.Math.Sin(angle);
			var centre = new devDept.Geometry.Point3D(origin.X + bendRadius * cos, 0, origin.Z + bendRadius * sin);
			var pts = new devDept.Geometry.Point3D[radialSegments];
			for (int slice = 0; slice < radialSegments; slice++)
			{
				double a = 2 * System.Math.PI * slice / radialSegments;
				double x = tubeRadius * System.Math.Cos(a), y = tubeRadius * System.Math.Sin(a);
				// The cross-section is laid in the plane of the arc's radial direction (cos, sin)
				// and the y axis, so every ring stays perpendicular to the arc.
				pts[slice] = new devDept.Geometry.Point3D(centre.X + x * cos, y, centre.Z + x * sin);
			}
			rings.Add(pts);
		}
		var vertices = new System.Collections.Generic.List<devDept.Geometry.Point3D>(rings.Count * radialSegments);
		foreach (var ring in rings)
			vertices.AddRange(ring);
		var triangles = new System.Collections.Generic.List<devDept.Geometry.IndexTriangle>((HookArcSegments + 1) * radialSegments * 2);
		// Joining each adjacent pair of rings gives 12 × 24 quads, i.e. 576 triangles; the list
		// capacity reserves one extra ring.
		for (int ring = 0; ring < HookArcSegments; ring++)
		{
			int r0 = ring * radialSegments, r1 = (ring + 1) * radialSegments;
			for (int slice = 0; slice < radialSegments; slice++)
			{
				// Wrapping to slice 0 closes the seam around the tube.
				int next = (slice + 1) % radialSegments;
				triangles.Add(new devDept.Geometry.IndexTriangle(r0 + slice, r1 + slice, r1 + next));
				triangles.Add(new devDept.Geometry.IndexTriangle(r0 + slice, r1 + next, r0 + next));
			}
		}
		// 0.79 rad is about 45°.
		return new Mesh(vertices, triangles) { SmoothingAngle = 0.79 };
	}

	/// <summary>
	/// Queued under the view model's identifier so cleanup and recreation run together inside one
	/// update item.
	/// </summary>
	private void RebuildEntities()
	{
		UpdateManager.AddWorkItem(ViewModel.UniqueIdentifier, "RebuildAnchors", item =>
		{
			Cleanup(item);
			CreateSceneEntities(item);
		});
	}

	/// <summary>
	/// Does nothing before any references exist. A colour change only needs a render, not a
	/// regenerate.
	/// </summary>
	private void UpdateColor()
	{
		if (references.Count == 0)
			return;
		Color color = GetColor();
		foreach (BlockWithEdgeReference reference in references)
		{
			reference.Color = color;
			reference.EdgeColor = color;
		}
		ScreenUpdateManager.RequestRender();
	}

	private void UpdateVisibility()
	{
		bool visible = GetVisibility();
		foreach (BlockWithEdgeReference reference in references)
			UpdateReferenceVisibility(reference, visible);
	}

	/// <summary>
	/// Hidden if connections are off, the layer is invisible, or the anchor itself is hidden.
	/// </summary>
	private bool GetVisibility() => ViewModel.Scene.ConnectionsVisible && ViewModel.Layer.Visible
		&& !ViewModel.IsHidden;

	/// <summary>
	/// Priority order is sketch colour, fixed colour, selection, highlight, then the bolt palette
	/// colour.
	/// </summary>
	internal Color GetColor()
	{
		if (IsSketch())
			return SimplifiedFastenerEntities.Color;
		if (ViewModel.FixedColor is { } fixedColor)
			return fixedColor;
		if (ViewModel.IsSelected)
			return SceneController.PresentationSettings.PaletteSettings.Selection;
		if (ViewModel.IsHighlighted)
			return SceneController.PresentationSettings.PaletteSettings.Highlight;
		return SceneController.PresentationSettings.PaletteSettings.Bolts;
	}

	/// <summary>
	/// Reinforcement anchors are never drawn as sketches, even when simplified.
	/// </summary>
	private bool IsSketch() => ViewModel.IsSimplified && !ViewModel.IsReinforcement;

	/// <summary>
	/// Invariant culture with up to five decimals keeps cache keys stable; 12.5 gives "12.5" and
	/// 20.0 gives "20".
	/// </summary>
	private static string Fmt(double value) => value.ToString("0.#####",
		System.Globalization.CultureInfo.InvariantCulture);
}
