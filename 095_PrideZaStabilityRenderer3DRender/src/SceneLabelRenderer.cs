/*
 * Shows one name label for a member, connection or plate, chosen by the view model's Kind. Nothing
 * is created when Name is null or empty. Visibility combines the kind's scene setting, layer
 * visibility and the hidden flag; plates have no setting of their own. The bindings and
 * OnHiddenChanged all go through GetLabelVisibility, so every trigger gives the same result.
 */
namespace PrideZa.Stability.Renderer3D.Renderers;

using System.Linq.Expressions;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Geometry;
using PrideZa.Stability.Presentation3D.ViewModels;

/// <summary>
/// Renderer for scene labels
/// </summary>
public sealed class SceneLabelRenderer : RendererEyeshotBase<SceneLabelViewModel3D>
{
    /// <summary>
    /// Only CreateSceneEntities assigns this; it stays null when the name was empty at creation,
    /// and later updates then skip the label.
    /// </summary>
    private Label3D? label;

    /// <summary>
    /// Initializes a new instance of the <see cref="SceneLabelRenderer"/> class.
    /// </summary>
    public SceneLabelRenderer(ISceneController sceneController, IBlockManager blockManager, IShapeManager shapeManager, SceneLabelViewModel3D viewModel, IRendererEyeshotLogger logger)
        : base(sceneController, viewModel, blockManager, shapeManager, logger)
    {
    }

    /// <inheritdoc />
    protected override void SetupBinding()
    {
        this.Bind(x => x.Name, () =>
        {
            this.UpdateLabelText(this.label, this.ViewModel.Name);
        });
        // Both settings are bound whatever the kind; recomputing through GetLabelVisibility leaves
        // labels of an unrelated kind unchanged.
        this.Bind(x => x.Scene.MemberLabelsVisible, this.UpdateLabelVisibility);
        this.Bind(x => x.Scene.ConnectionLabelsVisible, this.UpdateLabelVisibility);
    }

    /// <inheritdoc />
    protected override void CreateSceneEntities(SceneUpdateItem updateItem)
    {
        if (!string.IsNullOrEmpty(this.ViewModel.Name))
        {
            // Plates use the smaller font size, 8.25 instead of 10.
            var fontSize = this.ViewModel.Kind == SceneLabelKind.Plate ? StabilityLabelStyle.PlateLabelFontSize : StabilityLabelStyle.NameLabelFontSize;
            // Placed at the renderer's local origin.
            this.label = this.AddFastLabel(
                this.ViewModel.Name,
                new Point3D(0, 0, 0),
                backgroundFillColor: StabilityLabelStyle.NameLabelBackground,
                visible: this.GetLabelVisibility(),
                fontSize: fontSize);
        }
    }

    /// <inheritdoc />
    protected override void Cleanup(SceneUpdateItem updateItem)
    {
        this.RemoveFastLabel(ref this.label);
    }

    /// <inheritdoc />
    protected override void UpdateLayer(string layerName)
    {
    }

    /// <inheritdoc />
    protected override void OnHiddenChanged()
    {
        this.UpdateLabelVisibility();
    }

    private void UpdateLabelVisibility()
    {
        if (this.label is not null)
        {
            this.label.Visible = this.GetLabelVisibility();
            this.ScreenUpdateManager.RequestRender();
        }
    }

    private bool GetLabelVisibility()
    {
        bool kindVisible;
        switch (this.ViewModel.Kind)
        {
            case SceneLabelKind.Connection:
                kindVisible = this.ViewModel.Scene.ConnectionLabelsVisible;
                break;
            case SceneLabelKind.Plate:
                // Plates have no scene toggle and hide only with their layer or when hidden.
                kindVisible = true;
                break;
            // Members and any other kind follow the member label setting.
            default:
                kindVisible = this.ViewModel.Scene.MemberLabelsVisible;
                break;
        }

        // All three must hold; for example, a visible connection label setting on a hidden layer
        // still hides the label.
        return kindVisible && this.ViewModel.Layer.Visible && !this.ViewModel.IsHidden;
    }
}
