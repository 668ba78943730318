/*
 * Renders a lateral torsional restraint as three separately keyed blocks for lines, a filled quad
 * and marks, each keyed by the view model's unique identifier. Palette, line, mark and corner
 * changes queue a work item that runs Cleanup and then CreateSceneEntities, so all three
 * references are replaced together. Selection and highlight changes only recolour the existing
 * references and request a render. The colour helpers choose between selection, highlight and
 * configured colours, and apply a separate alpha to each part.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using devDept.Eyeshot.Entities;
using devDept.Geometry;

using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels.Settings;

using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

public sealed class LateralTorsionalRestraintRenderer : RendererEyeshotBase<LateralTorsionalRestraintViewModel3D>
{
	private IdeaBlockReference? lineReference;

	private IdeaBlockReference? fillReference;

	private IdeaBlockReference? markReference;

	public LateralTorsionalRestraintRenderer(
		ISceneController sceneController,
		IBlockManager blockManager,
		IShapeManager shapeManager,
		LateralTorsionalRestraintViewModel3D viewModel,
		IRendererEyeshotLogger logger)
		: base(sceneController, viewModel, blockManager, shapeManager, logger)
	{
	}

	protected override void SetupBinding()
	{
		// A palette change rebuilds all parts rather than recolouring them, because the fill and
		// line colours are derived from SteelSupport.
		Bind(SceneController.PresentationSettings, x => x.PaletteSettings.SteelSupport, RebuildEntities);
		Bind(x => x.IsSelected, UpdateColor);
		Bind(x => x.IsHighlighted, UpdateColor);
		Bind(x => x.Scene.LateralTorsionalRestraintsVisible, UpdateVisibility);
		Bind(x => x.RestraintLines, RebuildEntities);
		Bind(x => x.RestraintMarks, RebuildEntities);
		Bind(x => x.FillCorners, RebuildEntities);
	}

	protected override void CreateSceneEntities(SceneUpdateItem updateItem)
	{
		// Visibility is computed once, so all three parts start in the same state.
		var visible = GetVisibility();

		lineReference = AddReference(
			$"STEELLTR_LINES_{ViewModel.UniqueIdentifier}",
			() => CreateLineEntities(ViewModel),
			true,
			LineColor(),
			updateItem,
			null,
			ViewModel.Layer.Name,
			true,
			visible,
			ViewModel.LineWeight,
			1.0,
			1.0,
			1.0,
			null);

		// The fill uses a fixed 0.5 weight, while lines and marks take their weights from the view
		// model.
		fillReference = AddReference(
			$"STEELLTR_FILL_{ViewModel.UniqueIdentifier}",
			CreateFillEntities,
			true,
			FillColor(),
			updateItem,
			null,
			ViewModel.Layer.Name,
			true,
			visible,
			0.5f,
			1.0,
			1.0,
			1.0,
			null);

		markReference = AddReference(
			$"STEELLTR_MARKS_{ViewModel.UniqueIdentifier}",
			CreateMarkEntities,
			true,
			MarkColorCurrent(),
			updateItem,
			null,
			ViewModel.Layer.Name,
			true,
			visible,
			ViewModel.MarkWeight,
			1.0,
			1.0,
			1.0,
			null);
	}

	private void UpdateColor()
	{
		// Each part is recoloured only if it currently exists, so a call made before creation or
		// after cleanup is harmless.
		if (lineReference != null)
		{
			lineReference.Color = LineColor();
		}

		if (fillReference != null)
		{
			fillReference.Color = FillColor();
		}

		if (markReference != null)
		{
			markReference.Color = MarkColorCurrent();
		}

		ScreenUpdateManager.RequestRender();
	}

	protected override void Cleanup(SceneUpdateItem updateItem)
	{
		RemoveReference(ref lineReference, updateItem);
		RemoveReference(ref fillReference, updateItem);
		RemoveReference(ref markReference, updateItem);
	}

	protected override void UpdateLayer(string layerName)
	{
		UpdateReferenceLayer(lineReference, layerName);
		UpdateReferenceLayer(fillReference, layerName);
		UpdateReferenceLayer(markReference, layerName);
	}

	protected override void OnHiddenChanged()
	{
		UpdateVisibility();
		ScreenUpdateManager.RequestRegenerate();
	}

	internal static IEnumerable<Entity> CreateLineEntities(LateralTorsionalRestraintViewModel3D viewModel)
	{
		// A stipple value selects the solid line type and the point type is used otherwise. The
		// stipple itself is passed through unchanged for every line, null included.
		var lineType = viewModel.LineStipple.HasValue ? IdeaLineType.Solid : IdeaLineType.Point;

		foreach (var line in viewModel.RestraintLines)
		{
			foreach (var entity in PolyLineToPointCloudFactory.CreateRefLine(viewModel, lineType, line, viewModel.LineStipple))
			{
				yield return entity;
			}
		}
	}

	/// <summary>
	/// Marks are always drawn as solid lines with no stipple argument.
	/// </summary>
	private IEnumerable<Entity> CreateMarkEntities()
	{
		foreach (var mark in ViewModel.RestraintMarks)
		{
			foreach (var entity in PolyLineToPointCloudFactory.CreateRefLine(ViewModel, IdeaLineType.Solid, mark))
			{
				yield return entity;
			}
		}
	}

	private IEnumerable<Entity> CreateFillEntities()
	{
		var corners = ViewModel.FillCorners;
		// Fewer than four corners yields no fill. With more than four, every corner becomes a
		// vertex but only the first four are used by the triangles.
		if (corners.Count < 4)
		{
			yield break;
		}

		var vertices = new List<Point3D>(corners.Count);
		foreach (var corner in corners)
		{
			vertices.Add(new Point3D(corner.X, corner.Y, corner.Z));
		}

		// The two triangles fan from corner 0.
		var triangles = new List<IndexTriangle>
		{
			new(0, 1, 2),
			new(0, 2, 3)
		};

		yield return new Mesh(vertices, triangles)
		{
			LightWeight = true
		};
	}

	private void RebuildEntities()
	{
		UpdateManager.AddWorkItem(
			ViewModel.UniqueIdentifier,
			"RebuildLateralTorsionalRestraint",
			updateItem =>
			{
				// Cleanup runs first, so all three fields are released before CreateSceneEntities
				// assigns new references.
				Cleanup(updateItem);
				CreateSceneEntities(updateItem);
			});
	}

	private void UpdateVisibility()
	{
		var visible = GetVisibility();
		UpdateReferenceVisibility(lineReference, visible);
		UpdateReferenceVisibility(fillReference, visible);
		UpdateReferenceVisibility(markReference, visible);
	}

	private bool GetVisibility()
	{
		// Visible only when restraints are shown, the layer is visible and the view model is not
		// hidden.
		return ViewModel.Scene.LateralTorsionalRestraintsVisible && ViewModel.Layer.Visible && !ViewModel.IsHidden;
	}

	internal Color LineColor()
	{
		// Selection or highlight replaces only the RGB and keeps LineAlpha. For example, LineAlpha
		// 128 with a pure red selection colour gives ARGB (128, 255, 0, 0).
		if (TryGetSelectionColor(out var selectionColor))
		{
			return Color.FromArgb(ViewModel.LineAlpha, selectionColor.R, selectionColor.G, selectionColor.B);
		}

		var color = SceneController.PresentationSettings.PaletteSettings.SteelSupport;
		return Color.FromArgb(ViewModel.LineAlpha, color.R, color.G, color.B);
	}

	internal Color MarkColorCurrent()
	{
		// Marks take the selection or highlight colour unchanged, alpha included; otherwise they
		// use the view model's MarkColor as it is.
		return TryGetSelectionColor(out var selectionColor)
			? selectionColor
			: ViewModel.MarkColor;
	}

	internal Color FillColor()
	{
		var color = TryGetSelectionColor(out var selectionColor)
			? selectionColor
			: SceneController.PresentationSettings.PaletteSettings.SteelSupport;
		// Only the RGB comes from the chosen colour; the alpha always comes from FillAlpha.
		return Color.FromArgb(ViewModel.FillAlpha, color.R, color.G, color.B);
	}

	private bool TryGetSelectionColor(out Color color)
	{
		// Selected wins over highlighted. When neither applies, the out colour is default and
		// false is returned, so callers fall back to their own colour.
		if (ViewModel.IsSelected)
		{
			color = SceneController.PresentationSettings.PaletteSettings.Selection;
			return true;
		}

		if (ViewModel.IsHighlighted)
		{
			color = SceneController.PresentationSettings.PaletteSettings.Highlight;
			return true;
		}

		color = default;
		return false;
	}
}
