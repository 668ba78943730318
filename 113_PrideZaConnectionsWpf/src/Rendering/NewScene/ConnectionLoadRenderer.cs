/*
 * Renders load glyphs as arrow meshes, one per glyph, gathered in a cached block with edges, plus
 * one value label per view model label. Each mesh is either a shared unit arrow cloned and moved
 * into the glyph's position and axes, or a flat or circular arrow built at that frame. Mesh colour
 * comes from the block reference, which takes GetColor, and SetupBinding reruns UpdateColor when
 * either palette colour changes. In flat display mode the mesh edges are also drawn as one line
 * cloud in a darker outline colour. The flat state and that colour then enter the cache key and
 * the block line weight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Connections.PresentationLogic.Scene;
using static PrideZa.SteelCommon.Renderer3D.Renderers.LoadArrowMeshes;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace PrideZa.Connections.Wpf.Rendering.NewScene;

public sealed class ConnectionLoadRenderer : RendererEyeshotBase<ConnectionLoadViewModel3D>
{
	private static readonly Color GreyColor = Color.FromArgb(240, 240, 240);
	private const double ValueFontSize = 8.666666666666666;
	private const float OutlineLineWeight = 0.32f;
	private static readonly LabelStyle ValueStyle = new(
		Color.Black,
		Color.FromArgb(140, 140, 140, 140),
		"Tahoma",
		ValueFontSize,
		FontStyle.Regular);
	/// <summary>
	/// Built once and shared by all instances. PlaceUnitArrow clones it before transforming,
	/// because TransformBy changes the mesh it is called on.
	/// </summary>
	private static readonly Mesh AxialArrow = Mesh.CreateArrow(0.035, 0.7, 0.1, 0.3, 16, Mesh.natureType.MulticolorSmooth);
	private static readonly Mesh BoltForceArrow = Mesh.CreateArrow(
		0.020749999999999998,
		0.83,
		0.06719047619047619,
		0.17,
		16,
		Mesh.natureType.MulticolorSmooth);

	private readonly List<Label3D> labels = [];
	private BlockWithEdgeReference? loadReference;

	public ConnectionLoadRenderer(
		ISceneController sceneController,
		ConnectionLoadViewModel3D viewModel,
		IBlockManager blockManager,
		IShapeManager shapeManager,
		IRendererEyeshotLogger logger)
		: base(sceneController, viewModel, blockManager, shapeManager, logger)
	{
	}

	protected override void SetupBinding()
	{
		// Both palette colours are watched because GetColor can pick either one, depending on the
		// view model.
		this.Bind<PresentationSettingsViewModel, Color>(
			this.SceneController.PresentationSettings,
			x => x.PaletteSettings.SteelLoad,
			this.UpdateColor);
		this.Bind<PresentationSettingsViewModel, Color>(
			this.SceneController.PresentationSettings,
			x => x.PaletteSettings.SteelSupport,
			this.UpdateColor);
	}

	protected override void CreateSceneEntities(SceneUpdateItem updateItem)
	{
		// The cast relies on AddReference returning the reference made by blockReferenceFactoryMethod. The
		// null check covers it returning none.
		this.loadReference = (BlockWithEdgeReference)this.AddReference(
			this.GetCacheKey(), this.CreateEntities, false, this.GetColor(), updateItem, null, this.ViewModel.Layer.Name,
			false, this.GetVisibility(), 0.5f, blockReferenceFactoryMethod: (originalKey, blockName) => new BlockWithEdgeReference(originalKey, this.ViewModel, blockName));
		if (this.loadReference is not null)
		{
			this.loadReference.EdgeColor = this.GetColor();
			this.loadReference.UnlitEdges = true;
			// Only flat mode gives the reference the outline line weight.
			if (this.IsFlat())
			{
				this.loadReference.LineWeight = OutlineLineWeight;
			}
		}

		foreach (var loadLabel in this.ViewModel.Labels)
		{
			var label = this.AddFastLabel(loadLabel.Text, loadLabel.Position, ValueStyle, this.GetVisibility());
			label.AutoHide = true;
			this.labels.Add(label);
		}
	}

	protected override void Cleanup(SceneUpdateItem updateItem)
	{
		this.RemoveReference(ref this.loadReference, updateItem);

		foreach (var label in this.labels)
		{
			// A foreach variable can't be passed by ref, so each label is copied into a local
			// first.
			Label3D? renderedLabel = label;
			this.RemoveFastLabel(ref renderedLabel);
		}

		this.labels.Clear();
	}

	protected override void UpdateLayer(string layerName)
	{
		this.UpdateReferenceLayer(this.loadReference!, layerName);
	}

	protected override void OnHiddenChanged()
	{
		this.UpdateReferenceVisibility(this.loadReference, this.GetVisibility());

		foreach (var label in this.labels)
		{
			label.Visible = this.GetVisibility();
		}

		this.ScreenUpdateManager.RequestRender();
	}

	private void UpdateColor()
	{
		// UpdateReferenceColor handles the mesh colour, but the edge colour is a separate
		// property, so it is set here too.
		this.UpdateReferenceColor(this.loadReference, this.GetColor());
		if (this.loadReference is not null)
		{
			this.loadReference.EdgeColor = this.GetColor();
		}
	}

	/// <summary>
	/// Meshes take their colour from the parent, so colour stays out of the key except in flat
	/// mode, where the outline cloud carries its own colour. For example, flat mode with colour
	/// (200,100,50) gives outline (100,50,25), so the key starts "CONNLOAD_FLATFF643219_" and then
	/// holds the glyph count and the hash.
	/// </summary>
	private string GetCacheKey()
	{
		var hash = default(HashCode);
		foreach (var glyph in this.ViewModel.Glyphs)
		{
			hash.Add(glyph);
		}

		var flatPrefix = this.IsFlat() ? $"FLAT{this.GetOutlineColor().ToArgb():X8}_" : string.Empty;
		return $"CONNLOAD_{flatPrefix}{this.ViewModel.Glyphs.Count}_{hash.ToHashCode():X8}";
	}

	private IEnumerable<Entity> CreateEntities()
	{
		var flat = this.IsFlat();
		var outline = new List<float>();

		foreach (var glyph in this.ViewModel.Glyphs)
		{
			// Any glyph type other than Axial, BoltForce and FlatArea falls through to the
			// circular arrow.
			Mesh mesh = glyph.Type switch
			{
				ConnectionLoadGlyphType.Axial => PlaceUnitArrow(AxialArrow, glyph),
				ConnectionLoadGlyphType.BoltForce => PlaceUnitArrow(BoltForceArrow, glyph),
				ConnectionLoadGlyphType.FlatArea => FlatArrow.CreateMesh(glyph.Position, glyph.AxisX, glyph.AxisY, glyph.AxisZ),
				_ => CircularArrow.CreateMesh(glyph.Position, glyph.AxisX, glyph.AxisY, glyph.AxisZ),
			};
			if (flat)
			{
				AppendEdges(mesh, outline);
			}

			// byParent lets a change of the reference colour recolour every glyph mesh.
			yield return new MeshWithEdge(mesh, null, true)
			{
				ColorMethod = colorMethodType.byParent,
				LightWeight = true,
			};
		}

		// The outline cloud is yielded only when flat mode collected at least one edge. byEntity
		// makes it keep its own outline colour instead of the block's.
		if (outline.Count > 0)
		{
			yield return new IdeaFastPointCloud(this.ViewModel, outline.ToArray())
			{
				DrawingStyle = PointCloud.drawingStyleType.Lines,
				Color = this.GetOutlineColor(),
				ColorMethod = colorMethodType.byEntity,
			};
		}
	}

	/// <summary>
	/// ComputeEdges fills Edges from the mesh faces. A null Edges adds nothing, and each edge adds
	/// its two end vertices as one segment.
	/// </summary>
	private static void AppendEdges(Mesh mesh, List<float> coordinates)
	{
		mesh.ComputeEdges();
		foreach (var edge in mesh.Edges ?? Array.Empty<IndexLine>())
		{
			AppendPoint(mesh.Vertices[edge.V1], coordinates);
			AppendPoint(mesh.Vertices[edge.V2], coordinates);
		}
	}

	private static void AppendPoint(Point3D point, List<float> coordinates)
	{
		coordinates.Add((float)point.X);
		coordinates.Add((float)point.Y);
		coordinates.Add((float)point.Z);
	}

	/// <summary>
	/// Halves each channel with integer division at full alpha; for example, (255, 201, 0) becomes
	/// (127, 100, 0).
	/// </summary>
	private Color GetOutlineColor()
	{
		var color = this.GetColor();
		return Color.FromArgb(255, color.R / 2, color.G / 2, color.B / 2);
	}

	private bool IsFlat()
	{
		return this.SceneController.PresentationSettings.DisplayMode == DisplayMode.Flat;
	}

	private static Mesh PlaceUnitArrow(Mesh unitArrow, ConnectionLoadGlyph glyph)
	{
		var mesh = (Mesh)unitArrow.Clone();
		mesh.TransformBy(new Transformation(
			glyph.Position.ToEyeshot(),
			glyph.AxisX.ToEyeshot(),
			glyph.AxisY.ToEyeshot(),
			glyph.AxisZ.ToEyeshot()));
		return mesh;
	}

	private bool GetVisibility()
	{
		return this.ViewModel.Layer.Visible && !this.ViewModel.IsHidden;
	}

	/// <summary>
	/// FixedColor wins when set. Otherwise the Color value picks the support colour, grey, or for
	/// any other value the load palette colour. Alpha is forced to 255, so any palette transparency
	/// is dropped.
	/// </summary>
	private Color GetColor()
	{
		var color = this.ViewModel.FixedColor ?? this.ViewModel.Color switch
		{
			ConnectionLoadColor.Support => this.SceneController.PresentationSettings.PaletteSettings.SteelSupport,
			ConnectionLoadColor.Grey => GreyColor,
			_ => this.SceneController.PresentationSettings.PaletteSettings.SteelLoad,
		};
		return Color.FromArgb(255, color.R, color.G, color.B);
	}
}
