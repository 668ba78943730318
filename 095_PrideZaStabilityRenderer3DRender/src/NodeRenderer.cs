/*
 * Draws one node as a small three-axis line cross, added as a reference keyed "node_cross", plus a
 * name label. Both are created once in CreateSceneEntities and kept in fields, and the bindings
 * then update them in place. The colour is the palette selection colour, else the highlight
 * colour, else black. The cross shows when nodes are visible and the node is not hidden. The label
 * also needs node labels on, and it is forced off while the layer is hidden.
 */
namespace PrideZa.Stability.Renderer3D.Renderers;

using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Geometry;
using PrideZa.Stability.Presentation3D.ViewModels;
using CoordinateSystem = PrideZa.Common.Presentation3D.ViewModels.CoordinateSystem;

/// <summary>
/// Node renderer
/// </summary>
public class NodeRenderer : RendererEyeshotBase<NodeViewModel3D>
{
    /// <summary>
    /// Both are null until CreateSceneEntities runs; every update helper is handed the current
    /// field value.
    /// </summary>
    private IdeaBlockReference? crossReference;
    private Label3D? label;

    /// <summary>
    /// Initializes a new instance of the <see cref="NodeRenderer"/> class.
    /// </summary>
    /// <param name="sceneController">Scene controller.</param>
    /// <param name="viewModel">View model.</param>
    /// <param name="blockManager">Block manager.</param>
    /// <param name="shapeManager">Shape manager</param>
    /// <param name="logger">Logger.</param>
    public NodeRenderer(ISceneController sceneController, NodeViewModel3D viewModel, IBlockManager blockManager, IShapeManager shapeManager, IRendererEyeshotLogger logger)
        : base(sceneController, viewModel, blockManager, shapeManager, logger)
    {
    }

    /// <inheritdoc />
    protected override void SetupBinding()
    {
        // A name change edits the existing label text instead of recreating the label.
        this.Bind(x => x.Name, () =>
        {
            this.UpdateLabelText(this.label, this.ViewModel.Name);
        });
        // Selection and highlight both recompute the full colour, because GetColor weighs the two
        // together.
        this.Bind(x => x.IsSelected, () =>
        {
            this.UpdateReferenceColor(this.crossReference, this.GetColor());
        });
        this.Bind(x => x.IsHighlighted, () =>
        {
            this.UpdateReferenceColor(this.crossReference, this.GetColor());
        });
        this.Bind(x => x.Scene.NodeLabelsVisible, () =>
        {
            this.UpdateLabelVisibility();
        });
        // Goes through GetCrossVisibility, so a hidden node stays hidden when NodesVisible is
        // turned on.
        this.Bind(x => x.Scene.NodesVisible, () =>
        {
            this.UpdateReferenceVisibility(this.crossReference, this.GetCrossVisibility());
        });
    }

    /// <inheritdoc />
    protected override void CreateSceneEntities(SceneUpdateItem updateItem)
    {
        // Geometry comes from CreateCrossEntity under the key "node_cross"; the cross is not
        // selectable, starts with the colour from GetColor and with the visibility from
        // GetCrossVisibility.
        this.crossReference = this.AddReference(
            "node_cross",
            this.CreateCrossEntity,
            applyParentColor: true,
            this.GetColor(),
            updateItem,
            null,
            this.ViewModel.Layer.Name,
            selectable: false,
            visible: this.GetCrossVisibility());

        // Placed 0.05 above the node centre on Z; its initial visibility comes only from
        // NodeLabelsVisible.
        this.label = this.AddFastLabel(
           this.ViewModel.Name,
           new Point3D(0, 0, 0.05),
           backgroundFillColor: StabilityLabelStyle.NameLabelBackground,
           visible: this.ViewModel.Scene.NodeLabelsVisible,
           fontSize: StabilityLabelStyle.NameLabelFontSize);
    }

    private IEnumerable<Entity> CreateCrossEntity()
    {
        // Half-length of each arm: every axis line runs from −0.08 to 0.08, 0.16 long.
        var size = 0.08f;

        // Six vertices forming three pairs, one pair per axis, drawn in line style.
        var vertices = new List<float>();
        vertices.AddRange(new[] { -size, 0f, 0f });
        vertices.AddRange(new[] { size, 0f, 0f });

        vertices.AddRange(new[] { 0f, -size, 0f });
        vertices.AddRange(new[] { 0f, size, 0f });

        vertices.AddRange(new[] { 0f, 0f, -size });
        vertices.AddRange(new[] { 0f, 0f, size });

        var entity = new FastPointCloud(vertices.ToArray())
        {
            DrawingStyle = PointCloud.drawingStyleType.Line,
        };

        yield return entity;
    }

    /// <inheritdoc />
    protected override void UpdateLayer(string layerName)
    {
        this.UpdateReferenceLayer(this.crossReference, layerName);
    }

    /// <inheritdoc />
    protected override void Cleanup(SceneUpdateItem updateItem)
    {
        this.RemoveReference(ref this.crossReference, updateItem);
        this.RemoveFastLabel(ref this.label);
    }

    /// <inheritdoc />
    protected override void OnLayerVisibilityChanged(Common.Presentation3D.ViewModels.NotifyWithTracingBase sender, Common.Presentation3D.ViewModels.PropertyChangedEventArgsExt ext)
    {
        base.OnLayerVisibilityChanged(sender, ext);
        // Showing the layer recomputes visibility from the settings; hiding it forces the label
        // off, whatever the settings say.
        if ((bool)ext.NewValue)
        {
            this.UpdateLabelVisibility();
        }
        else
        {
            this.UpdateLabelVisibility(false);
        }
    }

    /// <inheritdoc />
    protected override void OnHiddenChanged()
    {
        // IsHidden affects both the cross and the label, so both are recomputed.
        this.UpdateReferenceVisibility(this.crossReference, this.GetCrossVisibility());
        this.UpdateLabelVisibility();
    }

    private bool GetCrossVisibility()
    {
        return this.ViewModel.Scene.NodesVisible && !this.ViewModel.IsHidden;
    }

    private void UpdateLabelVisibility(bool? forcedValue = null)
    {
        if (this.label is not null)
        {
            // ?? binds more loosely than &&, so a forced value wins outright; otherwise the label
            // needs a visible layer, NodeLabelsVisible and a node that is not hidden.
            this.label.Visible = forcedValue ?? this.ViewModel.Layer.Visible && this.ViewModel.Scene.NodeLabelsVisible && !this.ViewModel.IsHidden;
            // A render is requested only when a label exists.
            this.ScreenUpdateManager.RequestRender();
        }
    }

    private Color GetColor()
    {
        var color = Color.Black;
        // Selection is checked first, so a node that is both selected and highlighted shows the
        // selection colour.
        if (this.ViewModel.IsSelected)
        {
            color = this.SceneController.PresentationSettings.PaletteSettings.Selection;
        }
        else if (this.ViewModel.IsHighlighted)
        {
            color = this.SceneController.PresentationSettings.PaletteSettings.Highlight;
        }

        return color;
    }
}
