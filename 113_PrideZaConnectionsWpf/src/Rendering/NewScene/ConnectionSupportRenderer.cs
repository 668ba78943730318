/*
 * Renders a steel support as a thin slab. Each 2D region of the view model is extruded into a
 * mesh, and the meshes are stored in a cached block under a key built from EndType, Width and
 * Height. Each view model then shows that block through its own edge-capable reference. The color
 * follows the palette's SteelSupport entry through a binding, and visibility combines the layer's
 * Visible flag with the view model's IsHidden flag. The reference field is set in
 * CreateSceneEntities and handed to RemoveReference in Cleanup, and the layer, visibility and
 * color updates act on whatever it holds.
 */
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PlaneType = PrideZa.Common.Presentation3D.ViewModels.Plane;

namespace PrideZa.Connections.Wpf.Rendering.NewScene
{
    public sealed class ConnectionSupportRenderer : RendererEyeshotBase<ConnectionSupportViewModel3D>
    {
        /// <summary>
        /// Passed to ExtrudeAsMesh as the chord tolerance.
        /// </summary>
        private const double ChordTolerance = 0.1;

#pragma warning disable CS0618 // Type or member is obsolete
        private const double MaxFacetAngle = Angle.Pi / 36.0;
#pragma warning restore CS0618 // Type or member is obsolete

        /// <summary>
        /// Null until CreateSceneEntities runs.
        /// </summary>
        private BlockWithEdgeReference? supportReference;

        public ConnectionSupportRenderer(
            ISceneController sceneController,
            ConnectionSupportViewModel3D viewModel,
            IBlockManager blockManager,
            IShapeManager shapeManager,
            IRendererEyeshotLogger logger)
            : base(sceneController, viewModel, blockManager, shapeManager, logger)
        {
        }

        protected override void SetupBinding()
        {
            // Bind calls UpdateColor when PaletteSettings.SteelSupport changes, so fill and edge
            // colors follow the palette.
            this.Bind(this.SceneController.PresentationSettings, x => x.PaletteSettings.SteelSupport, this.UpdateColor);
        }

        protected override void CreateSceneEntities(SceneUpdateItem updateItem)
        {
            // The block comes from the cache under GetCacheKey. So supports with equal EndType,
            // Width and Height must also have equal Regions, or they will show the first one's
            // geometry. blockReferenceFactoryMethod gives each view model its own reference to the shared block.
            this.supportReference = (BlockWithEdgeReference)this.AddReference(
                this.GetCacheKey(),
                this.CreateEntities,
                true,
                this.GetColor(),
                updateItem,
                relativeLcs: null,
                layerName: this.ViewModel.Layer.Name,
                selectable: true,
                visible: this.GetVisibility(),
                blockReferenceFactoryMethod: (originalKey, blockName) => new BlockWithEdgeReference(originalKey, this.ViewModel, blockName))!;

            // AddReference may return null, and the cast keeps null, so edge settings are applied
            // only when a reference exists.
            if (this.supportReference is not null)
            {
                this.supportReference.EdgeColor = this.GetColor();
                this.supportReference.UnlitEdges = true;
            }
        }

        protected override void Cleanup(SceneUpdateItem updateItem)
        {
            // The field is passed by ref so the helper can reset it.
            this.RemoveReference(ref this.supportReference, updateItem);
        }

        protected override void UpdateLayer(string? layerName)
        {
            this.UpdateReferenceLayer(this.supportReference, layerName);
        }

        protected override void OnHiddenChanged()
        {
            this.UpdateReferenceVisibility(this.supportReference, this.GetVisibility());
        }

        private void UpdateColor()
        {
            this.UpdateReferenceColor(this.supportReference, this.GetColor());

            // UpdateReferenceColor does not cover the edge color, which is set on the reference
            // itself, so it is reapplied here to keep edges and fill the same.
            if (this.supportReference is not null)
            {
                this.supportReference.EdgeColor = this.GetColor();
            }
        }

        /// <summary>
        /// Example: Width 0.25 and Height 0.1 give "CONNSUPPORT_{EndType}_0.2500_0.1000". Invariant
        /// culture keeps the dot as the decimal separator. Sizes that differ only past the fourth
        /// decimal share one key and one block.
        /// </summary>
        private string GetCacheKey() => string.Create(System.Globalization.CultureInfo.InvariantCulture, $"CONNSUPPORT_{this.ViewModel.EndType}_{this.ViewModel.Width:F4}_{this.ViewModel.Height:F4}");

        private IEnumerable<Entity> CreateEntities()
        {
            // The sequence is lazy and runs only when the block is built. Empty Regions yield an
            // empty block.
            foreach (Region2D region in this.ViewModel.Regions)
            {
                // A region whose outline cannot become a curve is skipped, and the others are
                // still added.
                Mesh? extruded = Extrude(region);

                if (extruded is null)
                {
                    continue;
                }

                yield return new MeshWithEdge(extruded)
                {
                    LightWeight = true,
                };
            }
        }

        private static Mesh? Extrude(Region2D region)
        {
            // Regions are drawn in the XY plane and extruded along Z.
            var outline = region.Outline.ToCurve(PlaneType.XY);

            if (outline is null)
            {
                return null;
            }

            var sketch = new devDept.Eyeshot.Entities.Region(outline);

            // An opening whose conversion returns null is dropped, and the region is still
            // extruded without that hole.
            foreach (PolyLine2D opening in region.Openings)
            {
                if (opening.ToCurve(PlaneType.XY) is { } hole)
                {
                    sketch.ContourList.Add(hole);
                }
            }

            // Translate the region by -0.005 before extruding.
            sketch.Translate(0, 0, -0.005);
            // With the earlier shift of -0.005, extruding by 0.01 along Z gives a slab from z =
            // -0.005 to z = +0.005, centered on the region's plane.
            var mesh = sketch.ExtrudeAsMesh(new devDept.Geometry.Vector3D(0, 0, 0.01), ChordTolerance, MaxFacetAngle, Mesh.natureType.RichSmooth);

            // ExtrudeAsMesh may return null, which is passed on so CreateEntities skips that
            // region.
            if (mesh is not null)
            {
                mesh.SmoothingAngle = 0.79;
            }

            return mesh;
        }

        private bool GetVisibility()
        {
            // Shown only when the layer is visible and the view model is not hidden.
            return this.ViewModel.Layer.Visible && !this.ViewModel.IsHidden;
        }

        private Color GetColor()
        {
            // Read fresh from the settings on each call, so callers always get the current palette
            // value.
            return this.SceneController.PresentationSettings.PaletteSettings.SteelSupport;
        }
    }
}
