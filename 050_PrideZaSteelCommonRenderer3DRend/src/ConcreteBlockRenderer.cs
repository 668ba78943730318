/*
 * Renders a concrete block view model as one cached, semi-transparent plate mesh with opaque
 * edges. Selection, highlight and palette changes recolour it in place. Geometry and thickness
 * changes queue a rebuild. A change to connection visibility updates visibility and requests a
 * regenerate. The blockReference field is the shared state: CreateSceneEntities sets it, and
 * Cleanup and the rebuild release it. UpdateColor does nothing while it is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using devDept.Eyeshot.Entities;

using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels.Settings;

using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

public sealed class ConcreteBlockRenderer : RendererEyeshotBase<ConcreteBlockViewModel3D>
{
	/// <summary>
	/// Upper bound on the fill alpha: a palette colour with alpha 255 is drawn at 45, while one
	/// with alpha 30 stays at 30.
	/// </summary>
	private const byte MaxConcreteAlpha = 45;

	private BlockWithEdgeReference? blockReference;

	public ConcreteBlockRenderer(
		ISceneController sceneController,
		IBlockManager blockManager,
		IShapeManager shapeManager,
		ConcreteBlockViewModel3D viewModel,
		IRendererEyeshotLogger logger)
		: base(sceneController, viewModel, blockManager, shapeManager, logger)
	{
	}

	protected override void SetupBinding()
	{
		Bind(x => x.IsHighlighted, UpdateColor);
		Bind(x => x.IsSelected, UpdateColor);
		Bind(SceneController.PresentationSettings, x => x.PaletteSettings.Concrete, UpdateColor);
		Bind(x => x.Geometry, RebuildEntity);
		Bind(x => x.Thickness, RebuildEntity);
		Bind(x => x.Scene.ConnectionsVisible, () => { UpdateVisibility(); ScreenUpdateManager.RequestRegenerate(); });
	}

	protected override void CreateSceneEntities(SceneUpdateItem updateItem)
	{
		// The result is cast with as, so any other reference type becomes null and the edge setup
		// below is skipped.
		blockReference = AddReference(
			GetCacheKey(),
			CreateBlockEntity,
			true,
			GetColor(),
			updateItem,
			null,
			ViewModel.Layer.Name,
			true,
			GetVisibility(),
			(float)0.5,
			1.0,
			1.0,
			1.0,
			(key, blockName) => new BlockWithEdgeReference(key, ViewModel, blockName)) as BlockWithEdgeReference;

		if (blockReference != null)
		{
			// Edges use the same state colour forced opaque, so the outline stays solid over the
			// translucent fill.
			blockReference.EdgeColor = GetColor(false);
			blockReference.UnlitEdges = true;
		}
	}

	protected override void Cleanup(SceneUpdateItem updateItem)
	{
		RemoveReference(ref blockReference, updateItem);
	}

	protected override void UpdateLayer(string layerName)
	{
		UpdateReferenceLayer(blockReference, layerName);
	}

	protected override void OnHiddenChanged()
	{
		UpdateVisibility();
		ScreenUpdateManager.RequestRegenerate();
	}

	private string GetCacheKey()
	{
		// Thickness is formatted with the invariant culture and at most five decimals, so the key
		// does not change with locale. For example, 0.25 gives STEELCONCRETE_T0.25 and 0.1234567
		// gives STEELCONCRETE_T0.12346. Equal thickness and region always give equal keys.
		var sb = new System.Text.StringBuilder()
			.Append("STEELCONCRETE_T")
			.Append(ViewModel.Thickness.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture));

		return SteelComponentCacheKey.AppendRegion(sb, ViewModel.Geometry).ToString();
	}

	private IEnumerable<Entity> CreateBlockEntity()
	{
		var mesh = PlateMeshes.Create(ViewModel.Geometry, ViewModel.Thickness);
		// A null mesh yields no entities at all.
		if (mesh != null)
		{
			yield return new MeshWithEdge(mesh, null, true)
			{
				LightWeight = true
			};
		}
	}

	private void RebuildEntity()
	{
		UpdateManager.AddWorkItem(
			ViewModel.UniqueIdentifier,
			"RebuildConcreteBlock",
			updateItem =>
			{
				// The old reference is removed before CreateSceneEntities overwrites the field;
				// otherwise it could no longer be removed through this field.
				RemoveReference(ref blockReference, updateItem);
				CreateSceneEntities(updateItem);
			});
	}

	private void UpdateColor()
	{
		if (blockReference == null)
		{
			return;
		}

		blockReference.Color = GetColor();
		blockReference.EdgeColor = GetColor(false);
		ScreenUpdateManager.RequestRender();
	}

	private void UpdateVisibility()
	{
		UpdateReferenceVisibility(blockReference, GetVisibility());
	}

	private bool GetVisibility()
	{
		// Visible only when connections are shown, the layer is visible and the view model is not
		// hidden.
		return ViewModel.Scene.ConnectionsVisible && ViewModel.Layer.Visible && !ViewModel.IsHidden;
	}

	private Color GetColor(bool allowTransparency = true)
	{
		Color color;
		// Selection takes priority over highlight, and highlight takes priority over the palette
		// concrete colour.
		if (ViewModel.IsSelected)
		{
			color = SceneController.PresentationSettings.PaletteSettings.Selection;
		}
		else if (ViewModel.IsHighlighted)
		{
			color = SceneController.PresentationSettings.PaletteSettings.Highlight;
		}
		else
		{
			color = SceneController.PresentationSettings.PaletteSettings.Concrete;
		}

		if (!allowTransparency)
		{
			// Edge path: the RGB is kept and alpha is raised to 255 when below it.
			return color.A >= byte.MaxValue ? color : Color.FromArgb(byte.MaxValue, color);
		}

		var alpha = Math.Min(color.A, MaxConcreteAlpha);
		return Color.FromArgb(alpha, color);
	}
}
