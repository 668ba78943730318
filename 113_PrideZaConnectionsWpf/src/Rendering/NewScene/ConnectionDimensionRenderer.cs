/*
 * Draws a dimension drawing from the view model as one cached block of black lines and filled
 * arrowheads, plus one screen label for each drawing label. CreateSceneEntities passes GetCacheKey
 * and CreateEntities to AddReference and keeps the returned reference. UpdateLayer and
 * OnHiddenChanged act on that reference, so they need CreateSceneEntities to have run first.
 * Cleanup removes the reference and every label it made, then clears the list so the next build
 * starts empty. Block and labels both take their visibility from GetVisibility.
 */
namespace PrideZa.Connections.Wpf.Rendering.NewScene;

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
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Connections.PresentationLogic.Scene.Dimensions;

public sealed class ConnectionDimensionRenderer : RendererEyeshotBase<ConnectionDimensionViewModel3D>
{
	/// <summary>
	/// Alpha 160 makes the light grey label backdrop partly transparent.
	/// </summary>
	private static readonly Color LabelBackground = Color.FromArgb(160, 220, 220, 220);
	private readonly List<Label3D> labels = [];
	private IdeaBlockReference? dimensionReference;

	public ConnectionDimensionRenderer(
		ISceneController sceneController,
		ConnectionDimensionViewModel3D viewModel,
		IBlockManager blockManager,
		IShapeManager shapeManager,
		IRendererEyeshotLogger logger)
		: base(sceneController, viewModel, blockManager, shapeManager, logger)
	{
	}

	protected override void SetupBinding()
	{
	}

	protected override void CreateSceneEntities(SceneUpdateItem updateItem)
	{
		this.dimensionReference = this.AddReference(
			this.GetCacheKey(), this.CreateEntities, true, Color.Black, updateItem,
			null, this.ViewModel.Layer.Name, false, this.GetVisibility(), this.ViewModel.Style.LineWeight);

		var labelStyle = new LabelStyle(
			Color.Black,
			LabelBackground,
			"Tahoma",
			this.ViewModel.Style.FontSize,
			FontStyle.Regular);

		foreach (var label in this.ViewModel.Drawing.Labels)
		{
			var renderedLabel = this.AddFastLabel(label.Text, label.Anchor, labelStyle, this.GetVisibility());
			renderedLabel.AutoHide = true;
			this.labels.Add(renderedLabel);
		}
	}

	protected override void Cleanup(SceneUpdateItem updateItem)
	{
		this.RemoveReference(ref this.dimensionReference, updateItem);

		foreach (var renderedLabel in this.labels)
		{
			// A foreach variable can't be passed by ref, so each label is copied into a local
			// first.
			Label3D? label = renderedLabel;
			this.RemoveFastLabel(ref label);
		}

		this.labels.Clear();
	}

	protected override void UpdateLayer(string layerName)
	{
		this.UpdateReferenceLayer(this.dimensionReference!, layerName);
	}

	protected override void OnHiddenChanged()
	{
		this.UpdateReferenceVisibility(this.dimensionReference!, this.GetVisibility());

		foreach (var renderedLabel in this.labels)
		{
			renderedLabel.Visible = this.GetVisibility();
		}

		// One render is requested after all visibility changes, so a single redraw covers both the
		// block and the labels.
		this.ScreenUpdateManager.RequestRender();
	}

	/// <summary>
	/// The key changes whenever the line weight, the counts of lines, arcs or arrows, any line or
	/// arc point, or any arrow value changes. For example, weight 2, 3 lines, 0 arcs and 1 arrow
	/// give "CONNDIM_2_3_0_1_" followed by eight hex digits of the hash.
	/// </summary>
	private string GetCacheKey()
	{
		var drawing = this.ViewModel.Drawing;
		var hash = default(HashCode);
		foreach (var line in drawing.Lines)
		{
			hash.Add(line.StartPoint);
			hash.Add(line.EndPoint);
		}

		foreach (var arc in drawing.Arcs)
		{
			hash.Add(arc.StartPoint);
			hash.Add(arc.IntermedPoint);
			hash.Add(arc.EndPoint);
		}

		foreach (var arrow in drawing.Arrows)
		{
			hash.Add(arrow);
		}

		return $"CONNDIM_{this.ViewModel.Style.LineWeight}_{drawing.Lines.Count}_{drawing.Arcs.Count}_{drawing.Arrows.Count}_{hash.ToHashCode():X8}";
	}

	/// <summary>
	/// All straight geometry goes into one flat float list read as x,y,z triples, and each pair of
	/// points is one segment in the Lines drawing style. For example, 2 lines and 1 arrow give 4 +
	/// 6 = 10 points, or 30 floats. The cloud is yielded only when the list is non-empty and the
	/// mesh only when arrows exist, so an empty drawing yields nothing.
	/// </summary>
	private IEnumerable<Entity> CreateEntities()
	{
		var drawing = this.ViewModel.Drawing;
		var curveCoordinates = new List<float>();

		foreach (var line in drawing.Lines)
		{
			AppendPoint(line.StartPoint, curveCoordinates);
			AppendPoint(line.EndPoint, curveCoordinates);
		}

		foreach (var arc in drawing.Arcs)
		{
			// An arc flattened to n points becomes n-1 segments, each written as its own start and
			// end pair, so every inner point appears twice.
			var points = ConnectionDimensionPlacement.FlattenArc(arc);
			for (var index = 1; index < points.Count; index++)
			{
				AppendPoint(points[index - 1], curveCoordinates);
				AppendPoint(points[index], curveCoordinates);
			}
		}

		foreach (var arrow in drawing.Arrows)
		{
			// Three segments outline each arrowhead: tip to Base1, Base1 to Base2, and Base2 back
			// to the tip.
			AppendPoint(arrow.Tip, curveCoordinates);
			AppendPoint(arrow.Base1, curveCoordinates);
			AppendPoint(arrow.Base1, curveCoordinates);
			AppendPoint(arrow.Base2, curveCoordinates);
			AppendPoint(arrow.Base2, curveCoordinates);
			AppendPoint(arrow.Tip, curveCoordinates);
		}

		if (curveCoordinates.Count > 0)
		{
			yield return new IdeaFastPointCloud(this.ViewModel, curveCoordinates.ToArray())
			{
				DrawingStyle = PointCloud.drawingStyleType.Lines,
			};
		}

		if (drawing.Arrows.Count > 0)
		{
			yield return CreateArrowMesh(drawing.Arrows);
		}
	}

	/// <summary>
	/// Each arrow adds three vertices and two triangles with the same corners in opposite winding,
	/// so the filled head has a face on each side. The list capacities follow from these counts.
	/// </summary>
	private static Mesh CreateArrowMesh(IReadOnlyList<ConnectionDimensionArrow> arrows)
	{
		var vertices = new List<Point3D>(arrows.Count * 3);
		var triangles = new List<IndexTriangle>(arrows.Count * 2);

		foreach (var arrow in arrows)
		{
			var start = vertices.Count;
			vertices.Add(arrow.Tip.ToEyeshot());
			vertices.Add(arrow.Base1.ToEyeshot());
			vertices.Add(arrow.Base2.ToEyeshot());
			triangles.Add(new IndexTriangle(start, start + 1, start + 2));
			triangles.Add(new IndexTriangle(start, start + 2, start + 1));
		}

		return new Mesh(vertices, triangles)
		{
			LightWeight = true,
		};
	}

	/// <summary>
	/// Coordinates are narrowed from double to float for the point cloud.
	/// </summary>
	private static void AppendPoint(Geometry.Point3D point, List<float> coordinates)
	{
		coordinates.Add((float)point.X);
		coordinates.Add((float)point.Y);
		coordinates.Add((float)point.Z);
	}

	private bool GetVisibility()
	{
		return this.ViewModel.Layer.Visible && !this.ViewModel.IsHidden;
	}
}
