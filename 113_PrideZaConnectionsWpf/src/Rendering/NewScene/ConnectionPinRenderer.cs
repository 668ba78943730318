/*
 * Draws one cylinder block for every pairing of a view-model position with a pin cylinder, so 3
 * positions and 2 cylinders give 6 block references, all kept in one immutable array. Changes to
 * positions or cylinders queue a rebuild that runs Cleanup and then CreateSceneEntities. A bolt
 * palette change only recolors the existing references. Cleanup swaps the array for an empty one
 * before removing the old references, and the layer, visibility and color updates walk whichever
 * array is current.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Drawing;
using System.Globalization;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.EyeshotRenderer.Core.Entities;

using devDept.Eyeshot.Entities;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Renderer3D.Renderers;
using Point = PrideZa.Geometry.Point3D;

namespace PrideZa.Connections.Wpf.Rendering.NewScene
{
    /// <summary>
    /// Represents a pin visualization in the connection.
    /// </summary>
    public sealed class ConnectionPinRenderer : RendererEyeshotBase<ConnectionPinViewModel3D>
    {
        /// <summary>
        /// Stores the references to pins.
        /// </summary>
        private ImmutableArray<BlockWithEdgeReference> references = ImmutableArray<BlockWithEdgeReference>.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionPinRenderer"/> class.
        /// </summary>
        /// <param name="sceneController">Scene.</param>
        /// <param name="blockManager">Block manager.</param>
        /// <param name="shapeManager">Shape manager.</param>
        /// <param name="viewModel">View model.</param>
        /// <param name="logger">Logger.</param>
        public ConnectionPinRenderer(
            ISceneController sceneController,
            IBlockManager blockManager,
            IShapeManager shapeManager,
            ConnectionPinViewModel3D viewModel,
            IRendererEyeshotLogger logger)
            : base(sceneController, viewModel, blockManager, shapeManager, logger)
        {
        }

        /// <inheritdoc/>
        protected override void SetupBinding()
        {
            // Only the bolt palette entry is bound here; in simplified mode or with a FixedColor
            // the recolor still runs, but GetColor returns the same color as before.
            this.Bind<PresentationSettingsViewModel, Color>(this.SceneController.PresentationSettings, x => x.PaletteSettings.Bolts, this.UpdateColor);
            this.Bind(x => x.Scene.ConnectionsVisible, () => { this.UpdateVisibility(); this.ScreenUpdateManager.RequestRegenerate(); });
            this.Bind(x => x.Positions, this.RebuildEntities);
            this.Bind(x => x.Cylinders, this.RebuildEntities);
        }

        /// <inheritdoc/>
        protected override void CreateSceneEntities(SceneUpdateItem updateItem)
        {
            // Positions form the outer loop and cylinders the inner loop; an empty list on either
            // side creates nothing.
            foreach (Point position in this.ViewModel.Positions)
            {
                foreach (PinCylinder cylinder in this.ViewModel.Cylinders)
                {
                    this.AddCylinder(updateItem, position, cylinder);
                }
            }
        }

        /// <inheritdoc/>
        protected override void Cleanup(SceneUpdateItem updateItem)
        {
            // The exchange returns the old array and leaves the field empty in one atomic step, so
            // the next CreateSceneEntities adds to an empty array instead of to stale references.
            foreach (BlockWithEdgeReference reference in ImmutableInterlocked.InterlockedExchange(ref this.references, ImmutableArray<BlockWithEdgeReference>.Empty))
            {
                // A foreach variable cannot be passed by ref, so it is copied into a local first.
                BlockWithEdgeReference r = reference;
                this.RemoveReference(ref r, updateItem);
            }
        }

        /// <inheritdoc/>
        protected override void UpdateLayer(string layerName)
        {
            foreach (BlockWithEdgeReference reference in this.references)
            {
                this.UpdateReferenceLayer(reference, layerName);
            }
        }

        /// <inheritdoc/>
        protected override void OnHiddenChanged()
        {
            this.UpdateVisibility();
            this.ScreenUpdateManager.RequestRegenerate();
        }

        private void AddCylinder(
            SceneUpdateItem updateItem,
            Point position,
            PinCylinder cylinder)
        {
            Color color = this.GetColor();
            // Each cylinder keeps the default orientation and is lifted along Z by its StartZ; a
            // position of (1, 2, 3) with StartZ 0.5 gives an origin of (1, 2, 3.5).
            CoordinateSystem coordinateSystem = CoordinateSystem.Default with {
                Origin = new Point(position.X, position.Y, position.Z + cylinder.StartZ),
            };

            bool simplified = this.ViewModel.IsSimplified;
            // In simplified mode the shank key and the crossed shank entities are used; otherwise
            // the radius, length and slices key and a plain cylinder mesh are used.
            BlockWithEdgeReference? reference = (BlockWithEdgeReference?)this.AddReference(
                simplified ? SimplifiedFastenerEntities.ShankKey(cylinder.Radius, cylinder.Length) : GetCacheKey(cylinder),
                simplified ? () => SimplifiedFastenerEntities.CrossedShank(this.ViewModel, cylinder.Radius, cylinder.Length) : () => CreateCylinder(cylinder),
                true,
                color,
                updateItem,
                coordinateSystem,
                this.ViewModel.Layer.Name,
                true,
                this.GetVisibility(),
                0.5f,
                blockReferenceFactoryMethod: (originalKey, blockName) => new BlockWithEdgeReference(originalKey, this.ViewModel, blockName));
            // When AddReference returns null, the cylinder gets no edge styling and is not stored,
            // so later color, layer and visibility updates and Cleanup never reach it.
            if (reference is not null)
            {
                reference.EdgeColor = color;
                reference.UnlitEdges = true;
                reference.EdgeLineWeight = 0.75f;
                if (simplified)
                {
                    reference.LineWeight = 0.64f;
                }

                // Update reruns the lambda until its swap succeeds, so concurrent additions are
                // not lost.
                ImmutableInterlocked.Update(ref this.references, current => current.Add(reference));
            }
        }

        private static string GetCacheKey(PinCylinder cylinder)
        {
            // Invariant culture and round-trip formatting make the key exact; radius 0.008, length
            // 0.05 and 16 slices give CONNECTIONPIN_R0.008_H0.05_S16, and pins with equal
            // dimensions share one block.
            return string.Create(CultureInfo.InvariantCulture, $"CONNECTIONPIN_R{cylinder.Radius:R}_H{cylinder.Length:R}_S{cylinder.Slices}");
        }

        private static IEnumerable<Entity> CreateCylinder(PinCylinder cylinder)
        {
            yield return new MeshWithEdge(Mesh.CreateCylinder(cylinder.Radius, cylinder.Length, cylinder.Slices)) { LightWeight = true };
        }

        private void RebuildEntities()
        {
            // Cleanup must run before CreateSceneEntities, otherwise the new references would be
            // appended next to the old ones.
            this.UpdateManager.AddWorkItem(
            this.ViewModel.UniqueIdentifier,
            "RebuildPins",
            updateItem =>
            {
                this.Cleanup(updateItem);
                this.CreateSceneEntities(updateItem);
            });
        }

        private void UpdateColor()
        {
            // The field is read once, so the loop works on a stable snapshot even if a rebuild
            // swaps the array. An empty array returns without requesting a render.
            ImmutableArray<BlockWithEdgeReference> references = this.references;
            if (references.IsEmpty)
            {
                return;
            }

            Color color = this.GetColor();
            foreach (BlockWithEdgeReference reference in references)
            {
                reference.Color = color;
                reference.EdgeColor = color;
            }

            this.ScreenUpdateManager.RequestRender();
        }

        private void UpdateVisibility()
        {
            bool visibility = this.GetVisibility();
            foreach (BlockWithEdgeReference reference in this.references)
            {
                this.UpdateReferenceVisibility(reference, visibility);
            }
        }

        private bool GetVisibility()
        {
            return this.ViewModel.Scene.ConnectionsVisible && this.ViewModel.Layer.Visible && !this.ViewModel.IsHidden;
        }

        /// <summary>
        /// Simplified mode always uses the simplified fastener color; otherwise a FixedColor takes
        /// precedence over the palette's bolt color.
        /// </summary>
        private Color GetColor() => this.ViewModel.IsSimplified ? SimplifiedFastenerEntities.Color : this.ViewModel.FixedColor ?? this.SceneController.PresentationSettings.PaletteSettings.Bolts;
    }
}
