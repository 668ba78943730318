/*
 * Shows the view model's text as a single label at the origin, in black on a semi-transparent grey
 * background. CreateSceneEntities creates the label and stores it in one field, and Cleanup
 * removes it through that same field. The label's visibility is recomputed from the layer and the
 * hidden flag only when the hidden state changes.
 */
using System.Drawing;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Connections.PresentationLogic;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Geometry;

using Point = PrideZa.Geometry.Point3D;

namespace PrideZa.Connections.Wpf.Rendering.NewScene
{
    /// <summary>
    /// Repræsenterer pladelabelen i forbindelsen.
    /// </summary>
    public sealed class ConnectionPlateLabelRenderer : RendererEyeshotBase<ConnectionPlateLabelViewModel3D>
    {
        /// <summary>
        /// Pladelabelens stil.
        /// </summary>
        private static readonly LabelStyle Style = new LabelStyle(Color.Black, Color.FromArgb(150, 125, 125, 125), "Tahoma", 8.25, FontStyle.Regular);

        /// <summary>
        /// Pladelabelen.
        /// </summary>
        private Label3D? label;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionPlateLabelRenderer"/> class.
        /// </summary>
        /// <param name="sceneController">Scenen.</param>
        /// <param name="viewModel">View modellen, d.v.s. Modellen repræsenterer pladelabelen.</param>
        /// <param name="blockManager">Block manageren.</param>
        /// <param name="shapeManager">Shape manageren.</param>
        /// <param name="logger">Logger objektet.</param>
        public ConnectionPlateLabelRenderer(
            ISceneController sceneController,
            ConnectionPlateLabelViewModel3D viewModel,
            IBlockManager blockManager,
            IShapeManager shapeManager,
            IRendererEyeshotLogger logger)
            : base(sceneController, viewModel, blockManager, shapeManager, logger)
        {
        }

        /// <inheritdoc/>
        protected override void SetupBinding()
        {
        }

        /// <inheritdoc/>
        protected override void CreateSceneEntities(SceneUpdateItem updateItem)
        {
            // The position is the fixed point (0, 0, 0), and the text is read once, at creation
            // time.
            this.label = this.AddFastLabel(this.ViewModel.Text, new Point(0, 0, 0), Style, this.GetVisibility(), ContentAlignment.BottomLeft);
            this.label.AutoHide = true;
        }

        /// <inheritdoc/>
        protected override void Cleanup(SceneUpdateItem updateItem)
        {
            this.RemoveFastLabel(ref this.label);
        }

        /// <inheritdoc/>
        protected override void UpdateLayer(string layerName)
        {
        }

        /// <inheritdoc/>
        protected override void OnHiddenChanged()
        {
            // The field is null until CreateSceneEntities has run, so a change of hidden state
            // before that does nothing and requests no render.
            if (this.label is not null)
            {
                this.label.Visible = this.GetVisibility();
                this.ScreenUpdateManager.RequestRender();
            }
        }

        private bool GetVisibility()
        {
            // Unlike the pin and rod renderers, no scene-wide flag takes part here; only the
            // layer's visibility and the hidden flag count.
            return this.ViewModel.Layer.Visible && !this.ViewModel.IsHidden;
        }
    }
}
