/*
 * Draws a wireframe cube with a label for one level-of-detail node, so detail partitioning can be
 * inspected. The cube is a unit box scaled by the node diameter. Its colour depends on the detail
 * level and on whether the node has children. The cube and label show only while the node is
 * selected and its layer is visible. The label lists origin, distance and level, and its text is
 * refreshed on selection, on distance changes while selected, and on layer visibility changes.
 */
using System.Drawing;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Checkbot.Presentation3D;
using System.Collections.Generic;
using System;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace PrideZa.Checkbot.Renderer3D.Renderers;

public class LevelOfDetailRenderer : RendererEyeshotBase<LevelOfDetailViewModel>
{
    private IdeaBlockReference _lodReference;
    private Label3D _label;

    public LevelOfDetailRenderer(
        ISceneController sceneController,
        IBlockManager blockManager,
        IShapeManager shapeManager,
        LevelOfDetailViewModel viewModel,
        IRendererEyeshotLogger logger)
        : base(sceneController, viewModel, blockManager, shapeManager, logger)
    {

    }

    protected override void SetupBinding()
    {
        // Both the selection flag and the layer's visibility decide whether the box and label
        // show, so each is routed to OnSelected.
        Bind(m => m.NodeLevelOfDetail, () => UpdateLevelOfDetail(ViewModel.NodeLevelOfDetail));
        Bind(m => m.Distance, OnDistanceChanged);
        Bind(m => m.Layer.Visible, OnSelected);
        Bind(m => m.IsSelected, OnSelected);
    }

    protected override void UpdateLevelOfDetail(LevelOfDetail levelOfDetail)
    {
        
        // The colour is taken from the view model's current state.
        Color lodColor = GetColorBasedOnLod(ViewModel);
        if (_lodReference != null)
        {
            _lodReference.Color = lodColor;
        }

        ScreenUpdateManager.RequestRender();
    }

    protected override void CreateSceneEntities(SceneUpdateItem updateItem)
    {
        // The reference is created with its visibility argument set to false, so the box stays
        // hidden until OnSelected sets it visible. The unit cube is scaled by Diameter on every
        // axis, so its side equals Diameter.
        _lodReference = AddReference("lod_box_wireframe", CreateEntities, true,  GetColorBasedOnLod(ViewModel), updateItem, null, layerName: ViewModel.Layer.Name, false, false, GetLineThickness(), ViewModel.Diameter, ViewModel.Diameter, ViewModel.Diameter);
        _label = AddFastLabel(GetLabelText(), new PrideZa.Geometry.Point3D(0, 0, 0), null, null, ViewModel.IsSelected && ViewModel.Layer.Visible , alignment: ContentAlignment.MiddleCenter);
    }

    private void OnSelected()
    {
        var isVisible = ViewModel.IsSelected && ViewModel.Layer.Visible;
        if (_lodReference != null)
        {
            _lodReference.Visible = isVisible;
            _lodReference.LineWeight = GetLineThickness();
        }

        if (_label != null)
        {
            _label.Visible = isVisible;
        }

        // The text is recomputed here because OnDistanceChanged skips updates while the node is
        // unselected, so a stale distance is caught up on selection.
        UpdateLabelText(_label, GetLabelText());
        ScreenUpdateManager.RequestRender();
    }

    protected override void Cleanup(SceneUpdateItem updateItem)
    {
        RemoveReference(ref _lodReference, updateItem);
        RemoveFastLabel(ref _label);
    }

    protected override void UpdateLayer(string layerName)
    {
        UpdateReferenceLayer(_lodReference, layerName);
    }

    private static Color GetColorBasedOnLod(LevelOfDetailViewModel viewModel)
    {
        // Nodes with children get blue shades and leaf nodes get black or grey. Any level other
        // than the three listed throws NotSupportedException, including when colour is computed
        // during creation.
        if (viewModel.Children.Count > 0)
        {
            return viewModel.NodeLevelOfDetail switch
            {
                LevelOfDetail.HighDetail => Color.Blue,
                LevelOfDetail.MediumDetail => Color.LightBlue,
                LevelOfDetail.LowDetail => Color.LightSkyBlue,
                _ => throw new NotSupportedException($"Level of detail {viewModel.NodeLevelOfDetail} is not supported")
            };
        }

        return viewModel.NodeLevelOfDetail switch
        {
            LevelOfDetail.HighDetail => Color.Black,
            LevelOfDetail.MediumDetail => Color.DarkGray,
            LevelOfDetail.LowDetail => Color.Gray,
            _ => throw new NotSupportedException($"Level of detail {viewModel.NodeLevelOfDetail} is not supported")
        };
    }

    private IEnumerable<Entity> CreateEntities()
    {
        double xEdge = 0.5;
        double yEdge = 0.5;
        double zEdge = 0.5;
        // Corners sit at plus or minus 0.5, giving a unit cube centred on the origin. Indices 0 to
        // 3 form the bottom face and 4 to 7 the top face in the same order.
        Point3D[] pts = new Point3D[]
        {
            new Point3D(-0.5, -0.5, -0.5),
            new Point3D(xEdge, -0.5, -0.5),
            new Point3D(xEdge, yEdge, -0.5),
            new Point3D(-0.5, yEdge, -0.5),
            new Point3D(-0.5, -0.5, zEdge),
            new Point3D(xEdge, -0.5, zEdge),
            new Point3D(xEdge, yEdge, zEdge),
            new Point3D(-0.5, yEdge, zEdge)
        };
        // Twelve edges are drawn: four around the bottom, four around the top, and four vertical
        // edges 0-4, 1-5, 2-6 and 3-7.
        yield return new Line(pts[0], pts[1]);
        yield return new Line(pts[1], pts[2]);
        yield return new Line(pts[2], pts[3]);
        yield return new Line(pts[3], pts[0]);

        yield return new Line(pts[0], pts[4]);
        yield return new Line(pts[4], pts[5]);
        yield return new Line(pts[5], pts[6]);
        yield return new Line(pts[6], pts[7]);
        yield return new Line(pts[7], pts[4]);

        yield return new Line(pts[1], pts[5]);
        yield return new Line(pts[2], pts[6]);
        yield return new Line(pts[3], pts[7]);
    }

    private string GetLabelText()
    {
        // The format 0.## keeps up to two decimals, so a distance of 12.345 shows as 12.35 and 3
        // shows as 3.
        return $"{ViewModel.LCS.Origin} {ViewModel.Distance:0.##} {ViewModel.NodeLevelOfDetail}";
    }

    private float GetLineThickness()
    {
        // Selected gives 3, an unselected node with children gives 2, and an unselected leaf gives
        // 1.
        return ViewModel.IsSelected ? 3 : ViewModel.Children.Count > 0 ? 2 : 1;
    }

    private void OnDistanceChanged()
    {
        if (ViewModel.IsSelected)
        {
            UpdateLabelText(_label, GetLabelText());
        }
    }

    /// <summary>
    /// The hidden state does not affect this renderer; only selection and layer visibility control
    /// what shows.
    /// </summary>
    protected override void OnHiddenChanged()
    {
    }
}
