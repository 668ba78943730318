/*
 * Draws one cylinder block for the rod, sized by the view model's radius, length and slice count
 * and colored with the members palette entry. A change to any of those three dimensions queues a
 * rebuild that runs Cleanup and then CreateSceneEntities. A palette change only recolors the
 * existing reference. Visibility requires the scene's plates flag, a visible layer and a view
 * model that is not hidden.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Connections.PresentationLogic;
using PrideZa.Connections.PresentationLogic.Scene;

using devDept.Eyeshot.Entities;

namespace PrideZa.Connections.Wpf.Rendering.NewScene
{
    /// <summary>
    /// Renderes rod visualisering i forbindelsen.
    /// Dette er en read-only visualisering.
    /// </summary>
    public sealed class ConnectionRodRenderer : RendererEyeshotBase<ConnectionRodViewModel3D>
    {
        /// <summary>
        /// Reference to the rod cylinder or <c>null</c> when nothing is created.
        /// </summary>
        private BlockWithEdgeReference? reference;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionRodRenderer"/> class.
        /// </summary>
        /// <param name="sceneController">Scene.</param>
        /// <param name="blockManager">Block manager.</param>
        /// <param name="shapeManager">Shape manager.</param>
        /// <param name="viewModel">View model.</param>
        /// <param name="logger">Logger.</param>
        public ConnectionRodRenderer(
            ISceneController sceneController,
            IBlockManager blockManager,
            IShapeManager shapeManager,
            ConnectionRodViewModel3D viewModel,
            IRendererEyeshotLogger logger)
        :   base(sceneController, viewModel, blockManager, shapeManager, logger)
        {
        }

        /// <inheritdoc/>
        protected override void SetupBinding()
        {
            this.Bind<PresentationSettingsViewModel, Color>(this.SceneController.PresentationSettings, x => x.PaletteSettings.Members, this.UpdateColor);
            // The plates flag only updates the reference's visibility here, whereas
            // OnHiddenChanged also requests a regenerate.
            this.Bind(x => x.Scene.PlatesVisible, this.UpdateVisibility);
            this.Bind(x => x.Length, this.RebuildEntity);
            this.Bind(x => x.Radius, this.RebuildEntity);
            this.Bind(x => x.Slices, this.RebuildEntity);
        }

        /// <inheritdoc/>
        protected override void CreateSceneEntities(SceneUpdateItem updateItem)
        {
            // No coordinate system is passed, so the cylinder keeps the placement the mesh is
            // created with. The cache key lets rods with equal radius, length and slices share one
            // block.
            this.reference = (BlockWithEdgeReference?)this.AddReference(
            this.GetCacheKey(),
            this.CreateCylinder,
            true,
            this.GetColor(),
            updateItem,
            null,
            this.ViewModel.Layer.Name,
            true,
            this.GetVisibility(),
            0.5f,
            blockReferenceFactoryMethod: (originalKey, blockName) => new BlockWithEdgeReference(originalKey, this.ViewModel, blockName));
            // AddReference may return null, which leaves the field null; then no edge styling is
            // applied, and UpdateColor later returns early.
            if (this.reference is not null)
            {
                // Edges use the member color with full alpha, so a translucent fill still gets
                // solid outlines.
                this.reference.EdgeColor = this.GetEdgeColor();
                this.reference.UnlitEdges = true;
            }
        }

        /// <inheritdoc/>
        protected override void Cleanup(SceneUpdateItem updateItem)
        {
            this.RemoveReference(ref this.reference, updateItem);
        }

        /// <inheritdoc/>
        protected override void UpdateLayer(string layerName)
        {
            this.UpdateReferenceLayer(this.reference, layerName);
        }

        /// <inheritdoc/>
        protected override void OnHiddenChanged()
        {
            this.UpdateVisibility();

            this.ScreenUpdateManager.RequestRegenerate();
        }

        private string GetCacheKey()
        {
            // Invariant culture and round-trip formatting give an exact key; radius 0.01, length
            // 0.2 and 12 slices give CONNECTIONROD_R0.01_H0.2_S12.
            return string.Create(CultureInfo.InvariantCulture, $"CONNECTIONROD_R{this.ViewModel.Radius:R}_H{this.ViewModel.Length:R}_S{this.ViewModel.Slices}");
        }

        private IEnumerable<Entity> CreateCylinder()
        {
            // The iterator reads radius, length and slices when it is enumerated, not when
            // CreateCylinder is passed to AddReference.
            yield return new MeshWithEdge(Mesh.CreateCylinder(this.ViewModel.Radius, this.ViewModel.Length, this.ViewModel.Slices)) { LightWeight = true };
        }

        private void RebuildEntity()
        {
            // Cleanup runs first, so the old reference is removed before the field is overwritten
            // by the new one.
            this.UpdateManager.AddWorkItem(
                this.ViewModel.UniqueIdentifier,
                "RebuildRod",
                updateItem =>
            {
                this.Cleanup(updateItem);
                this.CreateSceneEntities(updateItem);
            });
        }

        private void UpdateColor()
        {
            // A local copy keeps the checked value and the used value the same, even if the field
            // changes in between.
            BlockWithEdgeReference? reference = this.reference;
            if (reference is null)
            {
                return;
            }

            reference.Color = this.GetColor();
            reference.EdgeColor = this.GetEdgeColor();
            // Only colors change, so a render is requested rather than a regenerate.
            this.ScreenUpdateManager.RequestRender();
        }

        private void UpdateVisibility()
        {
            this.UpdateReferenceVisibility(this.reference, this.GetVisibility());
        }

        private bool GetVisibility()
        {
            return this.ViewModel.Scene.PlatesVisible &&
                this.ViewModel.Layer.Visible &&
                !this.ViewModel.IsHidden;
        }

        private Color GetColor()
        {
            return this.SceneController.PresentationSettings.PaletteSettings.Members;
        }

        /// <summary>
        /// Gets the opaque color of the edge.
        /// </summary>
        /// <returns>Opaque color of the edge.</returns>
        private Color GetEdgeColor()
        {
            Color color = this.GetColor();
            // FromArgb keeps the red, green and blue values and sets alpha to 255; a member color
            // of (128, 200, 50, 50) becomes (255, 200, 50, 50).
            return Color.FromArgb(255, color);
        }
    }
}
