/*
 * Shows the view model's text as one auto-hiding screen label at the origin, with no block
 * geometry. CreateSceneEntities creates that label and Cleanup removes it. Layer changes do
 * nothing here, and visibility follows the layer and the hidden flag.
 */
namespace PrideZa.Connections.Wpf.Rendering.NewScene;

using System.Drawing;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Geometry;

public sealed class ConnectionMemberLabelRenderer : RendererEyeshotBase<ConnectionMemberLabelViewModel3D>
{
	private static readonly LabelStyle Style = new(
		Color.Black,
		Color.White,
		"Tahoma",
		10,
		FontStyle.Regular);

	private Label3D? label;

	public ConnectionMemberLabelRenderer(
		ISceneController sceneController,
		ConnectionMemberLabelViewModel3D viewModel,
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
		this.label = this.AddFastLabel(this.ViewModel.Text, new Point3D(0, 0, 0), Style, this.GetVisibility());
		this.label.AutoHide = true;
	}

	protected override void Cleanup(SceneUpdateItem updateItem)
	{
		this.RemoveFastLabel(ref this.label);
	}

	protected override void UpdateLayer(string layerName)
	{
	}

	protected override void OnHiddenChanged()
	{
		// The label field is null until CreateSceneEntities runs, so until then the guard skips
		// both the visibility update and the render request.
		if (this.label is not null)
		{
			this.label.Visible = this.GetVisibility();
			this.ScreenUpdateManager.RequestRender();
		}
	}

	private bool GetVisibility()
	{
		return this.ViewModel.Layer.Visible && !this.ViewModel.IsHidden;
	}
}
