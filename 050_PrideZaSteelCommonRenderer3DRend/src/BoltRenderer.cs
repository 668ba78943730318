/*
 * Draws a bolt group as cached mesh blocks, with one set of blocks for each position in the view
 * model. A geometry change queues a work item that removes every block reference and rebuilds them
 * all. The rebuild uses BoltAssemblyLayout, or the simplified fastener layout when IsSimplified is
 * set. Colour, visibility and layer changes are applied to the existing references. The references
 * list is the only record of what was added, so Cleanup, UpdateLayer, UpdateColor and
 * UpdateVisibility all work from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using PrideZa.Geometry;
using Point3D = PrideZa.Geometry.Point3D;
using Vector3D = devDept.Geometry.Vector3D;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

public sealed class BoltRenderer : RendererEyeshotBase<BoltViewModel3D>
{
	/// <summary>
	/// Washers and the shank use 24 slices for a round outline, while the head and nut use 6 so
	/// their cylinders come out hexagonal.
	/// </summary>
	private const int RoundSlices = 24;
	private const int HexSlices = 6;
	/// <summary>
	/// Holds every block reference this renderer adds, so later updates and Cleanup can reach them.
	/// </summary>
	private readonly List<BlockWithEdgeReference> references = [];

	public BoltRenderer(
		ISceneController sceneController,
		IBlockManager blockManager,
		IShapeManager shapeManager,
		BoltViewModel3D viewModel,
		IRendererEyeshotLogger logger)
		: base(sceneController, viewModel, blockManager, shapeManager, logger)
	{
	}

	/// <summary>
	/// Appearance properties only recolour or re-show the existing references, while any dimension,
	/// washer flag or position change rebuilds all of them.
	/// </summary>
	protected override void SetupBinding()
	{
		Bind(x => x.IsHighlighted, UpdateColor);
		Bind(x => x.IsSelected, UpdateColor);
		Bind(SceneController.PresentationSettings, x => x.PaletteSettings.Bolts, UpdateColor);
		// Showing or hiding connections also asks for a regenerate, as OnHiddenChanged does.
		Bind(x => x.Scene.ConnectionsVisible, () => { UpdateVisibility(); ScreenUpdateManager.RequestRegenerate(); });

		Bind(x => x.Length, RebuildEntities);
		Bind(x => x.Diameter, RebuildEntities);
		Bind(x => x.IsThroughBolt, RebuildEntities);
		Bind(x => x.HeadDiameter, RebuildEntities);
		Bind(x => x.HeadHeight, RebuildEntities);
		Bind(x => x.NutThickness, RebuildEntities);
		Bind(x => x.WasherThickness, RebuildEntities);
		Bind(x => x.HeadWasherDiameter, RebuildEntities);
		Bind(x => x.NutWasherDiameter, RebuildEntities);
		Bind(x => x.WasherAtHead, RebuildEntities);
		Bind(x => x.WasherAtNut, RebuildEntities);
		Bind(x => x.Positions, RebuildEntities);
	}

	protected override void CreateSceneEntities(SceneUpdateItem updateItem)
	{
		if (ViewModel.IsSimplified) { CreateSimplifiedEntities(updateItem); return; }

		BoltAssemblyLayout? layout = BoltAssemblyLayout.Create(ViewModel);
		if (layout is null)
		{
			return;
		}

		double diameter = ViewModel.Diameter;
		double headDiameter = ViewModel.HeadDiameter;
		// The head mesh height comes from the layout, so a through bolt gets a head as tall as its
		// nut.
		double bodyZ = layout.HeadHeight;
		double nutZOffset = ViewModel.NutThickness;
		// The shank is one cylinder spanning both ends; in the layout's worked example it is 44 -
		// (-3) = 47 long.
		double shankLength = layout.ShankTop - layout.ShankBottom;

		foreach (Point3D position in ViewModel.Positions)
		{
			// Cache keys hold the formatted sizes, so bolts with equal dimensions use the same
			// key.
			AddBoltComponent(updateItem, position, layout.ShankBottom,
				cacheKey: "STEELBOLT_SHANK_D" + Fmt(diameter) + "_L" + Fmt(shankLength),
				factory: () => CreateCylinder(diameter / 2.0, shankLength, RoundSlices,
					Mesh.natureType.RichSmooth));

			if (layout.HeadWasherBottom is double headWasherBottom)
			{
				AddWasher(updateItem, position, headWasherBottom, layout.HeadWasherDiameter);
			}

			if (layout.HeadBottom is double headBottom)
			{
				AddBoltComponent(updateItem, position, headBottom,
					cacheKey: "STEELBOLT_HEAD_D" + Fmt(headDiameter) + "_H" + Fmt(bodyZ),
					factory: () => CreateCylinder(headDiameter / 2.0, bodyZ, HexSlices,
						Mesh.natureType.Smooth));
			}

			if (layout.NutWasherBottom is double nutWasherBottom)
			{
				AddWasher(updateItem, position, nutWasherBottom, layout.NutWasherDiameter);
			}

			if (layout.NutBottom is double nutBottom)
			{
				// The nut reuses the head diameter.
				AddBoltComponent(updateItem, position, nutBottom,
					cacheKey: "STEELBOLT_NUT_D" + Fmt(headDiameter) + "_H" + Fmt(nutZOffset),
					factory: () => CreateCylinder(headDiameter / 2.0, nutZOffset, HexSlices,
						Mesh.natureType.Smooth));
			}
		}
	}

	private void CreateSimplifiedEntities(SceneUpdateItem updateItem)
	{
		SimplifiedFastenerLayout? layout = SimplifiedFastenerLayout.ForBolt(ViewModel);
		if (layout is null) { return; }

		// The part list is built once and then reused for every position.
		var parts = SimplifiedFastenerEntities.Parts(ViewModel, layout).ToList();
		foreach (Point3D position in ViewModel.Positions)
		{
			foreach ((string key, double bottom, Func<IEnumerable<Entity>> factory) in parts)
			{
				AddBoltComponent(updateItem, position, bottom, key, factory);
			}
		}
	}

	/// <summary>
	/// Removes each reference from the scene and then empties the list, so a following
	/// CreateSceneEntities starts from nothing.
	/// </summary>
	protected override void Cleanup(SceneUpdateItem updateItem)
	{
		for (int i = 0; i < references.Count; ++i)
		{
			BlockWithEdgeReference reference = references[i];
			RemoveReference(ref reference, updateItem);
		}

		references.Clear();
	}

	protected override void UpdateLayer(string layerName)
	{
		foreach (BlockWithEdgeReference reference in references)
		{
			UpdateReferenceLayer(reference, layerName);
		}
	}

	protected override void OnHiddenChanged()
	{
		UpdateVisibility();
		ScreenUpdateManager.RequestRegenerate();
	}

	/// <summary>
	/// Places one component block with its origin at the position raised by zOffset along Z. Only a
	/// BlockWithEdgeReference result gets edge styling and is tracked for later updates.
	/// </summary>
	private void AddBoltComponent(
		SceneUpdateItem updateItem,
		Point3D position,
		double zOffset,
		string cacheKey,
		Func<IEnumerable<Entity>> factory)
	{
		var cs = CoordinateSystem.Default with { Origin = new Point3D(position.X, position.Y, position.Z + zOffset) };

		if (AddReference(cacheKey, factory, true, GetColor(), updateItem, cs,
			ViewModel.Layer.Name, true, GetVisibility(),
			0.5f, 1.0, 1.0, 1.0,
			(originalKey, blockName) => new BlockWithEdgeReference(originalKey, ViewModel, blockName)) is BlockWithEdgeReference reference)
		{
			reference.EdgeColor = GetColor();
			reference.UnlitEdges = true;
			reference.EdgeLineWeight = 0.75f;
			if (ViewModel.IsSimplified) { reference.LineWeight = 0.64f; }
			references.Add(reference);
		}
	}

	private void AddWasher(SceneUpdateItem updateItem, Point3D position, double bottom, double diameter)
	{
		double thickness = ViewModel.WasherThickness;
		AddBoltComponent(
			updateItem,
			position,
			bottom,
			cacheKey: "STEELBOLT_WASHER_D" + Fmt(diameter) + "_H" + Fmt(thickness),
			factory: () => CreateCylinder(diameter / 2.0, thickness, RoundSlices,
				Mesh.natureType.RichSmooth));
	}

	private static IEnumerable<Entity> CreateCylinder(double radius, double height, int slices, Mesh.natureType nature)
	{
		var mesh = Mesh.CreateCylinder(radius, height, slices, nature);
		// Turns the mesh a quarter turn about Z before it is wrapped with edges.
		mesh.Rotate(Math.PI / 2, Vector3D.AxisZ);
		yield return new MeshWithEdge(mesh, null, true) { LightWeight = true };
	}

	/// <summary>
	/// Cleanup runs before creation inside the same work item, so the old references are removed
	/// before the new ones are added.
	/// </summary>
	private void RebuildEntities()
	{
		UpdateManager.AddWorkItem(ViewModel.UniqueIdentifier, "RebuildBolts", updateItem =>
		{
			Cleanup(updateItem);
			CreateSceneEntities(updateItem);
		});
	}

	private void UpdateColor()
	{
		// With nothing drawn yet there is nothing to recolour or render.
		if (references.Count == 0) { return; }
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
		{
			UpdateReferenceVisibility(reference, visible);
		}
	}

	/// <summary>
	/// A bolt shows only when connections are visible, its layer is visible and it is not hidden.
	/// </summary>
	private bool GetVisibility()
		=> ViewModel.Scene.ConnectionsVisible && ViewModel.Layer.Visible && !ViewModel.IsHidden;

	/// <summary>
	/// Colours are chosen in this order: the simplified colour, then a fixed colour, then
	/// selection, then highlight, then the palette's bolt colour.
	/// </summary>
	internal Color GetColor()
	{
		if (ViewModel.IsSimplified) { return SimplifiedFastenerEntities.Color; }
		if (ViewModel.FixedColor is Color fixedColor) { return fixedColor; }
		if (ViewModel.IsSelected) { return SceneController.PresentationSettings.PaletteSettings.Selection; }
		if (ViewModel.IsHighlighted) { return SceneController.PresentationSettings.PaletteSettings.Highlight; }
		return SceneController.PresentationSettings.PaletteSettings.Bolts;
	}

	/// <summary>
	/// Invariant culture with up to five decimals keeps keys the same on every locale: 16.0 gives
	/// "16" and 12.3456789 gives "12.34568".
	/// </summary>
	private static string Fmt(double value) => value.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture);
}
