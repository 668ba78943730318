using System;
using System.Collections.Generic;
using System.Drawing;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Renderer3D.Renderers;

/// <summary>
/// Renderer for <see cref="WeldViewModel3D"/>: each bead is drawn as the solid swept from its begin section to its
/// end section, each strip as the surface between its two sides, and the hatch as lines. The weld's geometry is
/// given in global coordinates, so its block is its own.
/// </summary>
public sealed class WeldRenderer : RendererEyeshotBase<WeldViewModel3D>
{
	private BlockWithEdgeReference? weldReference;

	public WeldRenderer(
		ISceneController sceneController,
		IBlockManager blockManager,
		IShapeManager shapeManager,
		WeldViewModel3D viewModel,
		IRendererEyeshotLogger logger)
		: base(sceneController, viewModel, blockManager, shapeManager, logger)
	{
	}

	protected override void SetupBinding()
	{
		Bind(x => x.IsHighlighted, UpdateColor);
		Bind(x => x.IsSelected, UpdateColor);
		Bind(SceneController.PresentationSettings, x => x.PaletteSettings.Welds, UpdateColor);
		Bind(x => x.Beads, RebuildEntity);
		Bind(x => x.Scene.ConnectionsVisible, () => { UpdateVisibility(); ScreenUpdateManager.RequestRegenerate(); });
	}

	protected override void CreateSceneEntities(SceneUpdateItem updateItem)
	{
		weldReference = AddReference(
			$"STEELWELD_{ViewModel.UniqueIdentifier}",
			CreateWeldEntities,
			true,
			GetColor(),
			updateItem,
			null,
			ViewModel.Layer.Name,
			true,
			GetVisibility(),
			0.5f,
			1.0,
			1.0,
			1.0,
			(key, blockName) => new BlockWithEdgeReference(key, ViewModel, blockName)) as BlockWithEdgeReference;

		if (weldReference != null)
		{
			weldReference.EdgeColor = GetColor();
			weldReference.UnlitEdges = true;
		}
	}

	protected override void Cleanup(SceneUpdateItem updateItem)
	{
		RemoveReference(ref weldReference, updateItem);
	}

	protected override void UpdateLayer(string layerName)
	{
		UpdateReferenceLayer(weldReference, layerName);
	}

	protected override void OnHiddenChanged()
	{
		UpdateVisibility();
		ScreenUpdateManager.RequestRegenerate();
	}

	private IEnumerable<Entity> CreateWeldEntities()
	{
		foreach (var bead in ViewModel.Beads)
		{
			if (CreateBeadMesh(bead) is { } mesh)
			{
				yield return new MeshWithEdge(mesh, null, true) { LightWeight = true };
			}
		}

		foreach (var strip in ViewModel.Strips)
		{
			if (CreateStripMesh(strip) is { } mesh)
			{
				// A self-intersecting strip folds over itself, so its edges would only add clutter.
				yield return new MeshWithEdge(mesh, null, !strip.SelfIntersecting) { LightWeight = true };
			}
		}

		if (ViewModel.Hatch.Count > 0)
		{
			var coordinates = new float[ViewModel.Hatch.Count * 6];
			for (int i = 0; i < ViewModel.Hatch.Count; i++)
			{
				var line = ViewModel.Hatch[i];
				coordinates[(i * 6) + 0] = (float)line.StartPoint.X;
				coordinates[(i * 6) + 1] = (float)line.StartPoint.Y;
				coordinates[(i * 6) + 2] = (float)line.StartPoint.Z;
				coordinates[(i * 6) + 3] = (float)line.EndPoint.X;
				coordinates[(i * 6) + 4] = (float)line.EndPoint.Y;
				coordinates[(i * 6) + 5] = (float)line.EndPoint.Z;
			}

			yield return new IdeaFastPointCloud(ViewModel, coordinates) { DrawingStyle = PointCloud.drawingStyleType.Lines };
		}
	}

	/// <summary>
	/// The bead's begin and end sections joined face by face, both sections closed by a fan. Sections of
	/// different point counts, or with fewer than three points, give no mesh.
	/// </summary>
	private static Mesh? CreateBeadMesh(WeldBead bead)
	{
		int n = bead.Begin.Count;
		if (n < 3 || bead.End.Count != n)
		{
			return null;
		}

		var vertices = new List<Point3D>(2 * n);
		foreach (var p in bead.Begin)
		{
			vertices.Add(p.ToEyeshot());
		}

		foreach (var p in bead.End)
		{
			vertices.Add(p.ToEyeshot());
		}

		var triangles = new List<IndexTriangle>();
		for (int i = 0; i < n; i++)
		{
			int next = (i + 1) % n;
			triangles.Add(new IndexTriangle(i, next, n + next));
			triangles.Add(new IndexTriangle(i, n + next, n + i));
		}

		for (int i = 1; i < n - 1; i++)
		{
			triangles.Add(new IndexTriangle(0, i + 1, i));
			triangles.Add(new IndexTriangle(n, n + i, n + i + 1));
		}

		return new Mesh(vertices, triangles, Mesh.natureType.Plain);
	}

	/// <summary>The surface between the strip's two sides, point i of one side facing point i of the other.</summary>
	private static Mesh? CreateStripMesh(WeldStrip strip)
	{
		int n = Math.Min(strip.Side1.Count, strip.Side2.Count);
		if (n < 2)
		{
			return null;
		}

		var vertices = new List<Point3D>(2 * n);
		for (int i = 0; i < n; i++)
		{
			vertices.Add(strip.Side1[i].ToEyeshot());
		}

		for (int i = 0; i < n; i++)
		{
			vertices.Add(strip.Side2[i].ToEyeshot());
		}

		var triangles = new List<IndexTriangle>();
		for (int i = 0; i < n - 1; i++)
		{
			triangles.Add(new IndexTriangle(i, i + 1, n + i + 1));
			triangles.Add(new IndexTriangle(i, n + i + 1, n + i));
		}

		return new Mesh(vertices, triangles, Mesh.natureType.Plain);
	}

	private void RebuildEntity()
	{
		UpdateManager.AddWorkItem(
			ViewModel.UniqueIdentifier,
			"RebuildWeld",
			updateItem =>
			{
				RemoveReference(ref weldReference, updateItem);
				CreateSceneEntities(updateItem);
			});
	}

	private void UpdateColor()
	{
		if (weldReference == null)
		{
			return;
		}

		weldReference.Color = GetColor();
		weldReference.EdgeColor = GetColor();
		ScreenUpdateManager.RequestRender();
	}

	private void UpdateVisibility()
	{
		UpdateReferenceVisibility(weldReference, GetVisibility());
	}

	private bool GetVisibility()
	{
		return ViewModel.Scene.ConnectionsVisible && ViewModel.Layer.Visible && !ViewModel.IsHidden;
	}

	/// <summary>Selection wins over highlight, which wins over the weld's fixed colour and then the palette's weld colour.</summary>
	private Color GetColor()
	{
		if (ViewModel.IsSelected)
		{
			return SceneController.PresentationSettings.PaletteSettings.Selection;
		}

		if (ViewModel.IsHighlighted)
		{
			return SceneController.PresentationSettings.PaletteSettings.Highlight;
		}

		return ViewModel.FixedColor ?? SceneController.PresentationSettings.PaletteSettings.Welds;
	}
}
