/*
 * Draws stability loads as two cached Eyeshot block references: one holds an arrow mesh per glyph
 * and the other holds semi-transparent plates for distributed-load surface fills. Each glyph
 * places a shared unit arrow mesh into its own origin and axes. Each fill outline is flattened
 * into a local 2D frame, extruded with an Eyeshot Region and mapped back to world with a slanted
 * third axis. Selection and highlight changes recompute colours, and the scene's load toggle, the
 * layer and the hidden flag together decide visibility. Both references are keyed by a hash of the
 * view-model content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using Eyeshot = PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Renderer3D.Renderers;
using PrideZa.Stability.Presentation3D.ViewModels;
using Color = System.Drawing.Color;
using Entity = devDept.Eyeshot.Entities.Entity;
using EntityList = System.Collections.Generic.IEnumerable<devDept.Eyeshot.Entities.Entity>;
using Point3D = PrideZa.Geometry.Point3D;
using Vector3D = PrideZa.Geometry.Vector3D;

namespace PrideZa.Stability.Renderer3D.Renderers
{
    /// <summary>
    /// Eyeshot renderer for stability load visualization. Renders unit arrowhead glyphs as
    /// mesh entities: rectangular arrows and circular arrows, with surface-fill plates for
    /// distributed loads.
    /// </summary>
    public sealed class LoadRenderer : RendererEyeshotBase<LoadViewModel3D>
    {
        /// <summary>
        /// Built once and shared by every renderer; LineArrow glyphs use it and every other glyph
        /// type uses LoadArrowMeshes.CircularArrow.
        /// </summary>
        private static readonly UnitArrowMesh rectangularArrow = CreateRectangularArrowMesh();

        // Deviation angle 20 degrees, max tolerance 0.1 unit.
        #pragma warning disable CA1805
        private const double DeviationAngleRad = 20.0 * Math.PI / 180.0;
        #pragma warning restore CA1805
        /// <summary>
        /// Used as the chordal tolerance for ExtrudeAsMesh, while DeviationAngleRad (about 0.349
        /// rad) drives both Regen and the extrusion.
        /// </summary>
        private const double MaxTolerance = 0.1;

        // Alpha for semi-transparent surface fills (0–255).
        private const int FillAlpha = 30;

        /// <summary>
        /// The fill reference is only created when the view model has surface fills, so it can stay
        /// null while the load reference exists.
        /// </summary>
        private Eyeshot.BlockWithEdgeReference loadReference;
        private Eyeshot.BlockWithEdgeReference fillReference;

        public LoadRenderer(
            ISceneController sceneController,
            LoadViewModel3D viewModel,
            IBlockManager blockManager,
            IShapeManager shapeManager,
            IRendererEyeshotLogger logger)
            : base(sceneController, viewModel, blockManager, shapeManager, logger)
        {
        }

        /// <summary>
        /// Selection and highlight both feed the same colour update because GetColor ranks them, so
        /// one method settles the result for either change.
        /// </summary>
        protected override void SetupBinding()
        {
            Bind(v => v.IsSelected, UpdateColors);
            Bind(v => v.IsHighlighted, UpdateColors);
            Bind(v => v.Scene.LoadsVisible, UpdateVisibility);
        }

        protected override void CreateSceneEntities(SceneUpdateItem updateItem)
        {
            // The block factory always creates BlockWithEdgeReference, which makes the cast hold;
            // the result is still null-checked before edge styling is applied.
            loadReference = (Eyeshot.BlockWithEdgeReference)AddReference(
                GetCacheKey(),
                CreateLoadEntities,
                applyParentColor: true,
                color: GetColor(),
                updateItem: updateItem,
                relativeLcs: null,
                layerName: ViewModel.Layer.Name,
                selectable: true,
                visible: GetVisibility(),
                blockReferenceFactoryMethod: (originalKey, blockName) => new Eyeshot.BlockWithEdgeReference(originalKey, ViewModel, blockName));
            if (loadReference != null)
            {
                loadReference.EdgeColor = GetEdgeColor();
                loadReference.UnlitEdges = true;
            }

            // The "_FILL" suffix keeps the plate block apart from the arrow block built from the
            // same content, and the plates get the low-alpha fill colour instead of the arrow
            // colour.
            if (ViewModel.SurfaceFills.Count > 0)
            {
                fillReference = (Eyeshot.BlockWithEdgeReference)AddReference(
                    GetCacheKey() + "_FILL",
                    CreateFillEntities,
                    applyParentColor: true,
                    color: GetFillColor(),
                    updateItem: updateItem,
                    relativeLcs: null,
                    layerName: ViewModel.Layer.Name,
                    selectable: true,
                    visible: GetVisibility(),
                    blockReferenceFactoryMethod: (originalKey, blockName) => new Eyeshot.BlockWithEdgeReference(originalKey, ViewModel, blockName));
                if (fillReference != null)
                {
                    fillReference.EdgeColor = GetEdgeColor();
                    fillReference.UnlitEdges = true;
                }
            }
        }

        protected override void Cleanup(SceneUpdateItem updateItem)
        {
            RemoveReference(ref loadReference, updateItem);
            RemoveReference(ref fillReference, updateItem);
        }

        protected override void UpdateLayer(string layerName)
        {
            UpdateReferenceLayer(loadReference, layerName);
            UpdateReferenceLayer(fillReference, layerName);
        }

        protected override void OnHiddenChanged()
        {
            UpdateVisibility();
        }

        /// <summary>
        /// Edge colours are reassigned here because a selection or highlight change alters the base
        /// RGB they copy.
        /// </summary>
        private void UpdateColors()
        {
            UpdateReferenceColor(loadReference, GetColor());
            UpdateReferenceColor(fillReference, GetFillColor());
            if (loadReference != null)
            {
                loadReference.EdgeColor = GetEdgeColor();
            }
            if (fillReference != null)
            {
                fillReference.EdgeColor = GetEdgeColor();
            }
        }

        private void UpdateVisibility()
        {
            UpdateReferenceVisibility(loadReference, GetVisibility());
            UpdateReferenceVisibility(fillReference, GetVisibility());
        }

        /// <summary>
        /// Equal glyphs and fills give the same key, so identical loads can share one cached block.
        /// HashCode is order-sensitive and seeded per process, so keys match only within one run.
        /// For example, 3 glyphs and 1 fill give "STABLOAD_3_1_" followed by eight hex digits. The
        /// counts in the prefix keep sets of different sizes apart even if their hashes collide.
        /// </summary>
        private string GetCacheKey()
        {
            var hash = new HashCode();
            foreach (var glyph in ViewModel.Glyphs)
            {
                hash.Add(glyph);
            }

            foreach (var fill in ViewModel.SurfaceFills)
            {
                hash.Add(fill.Extrusion);
                hash.Add(fill.Normal);
                foreach (var p in fill.Outline)
                {
                    hash.Add(p);
                }
            }

            return $"STABLOAD_{ViewModel.Glyphs.Count}_{ViewModel.SurfaceFills.Count}_{hash.ToHashCode():X8}";
        }

        /// <summary>
        /// A lazy iterator, so meshes are only built when AddReference enumerates the result; each
        /// one is marked LightWeight.
        /// </summary>
        private EntityList CreateLoadEntities()
        {
            foreach (var glyph in ViewModel.Glyphs)
            {
                var unitMesh = glyph.Type == LoadGlyphType.LineArrow ? rectangularArrow : LoadArrowMeshes.CircularArrow;
                var mesh = new Eyeshot.MeshWithEdge(
                    unitMesh.CreateMesh(glyph.Position, glyph.AxisX, glyph.AxisY, glyph.AxisZ),
                    null, true);
                mesh.LightWeight = true;
                yield return mesh;
            }
        }

        /// <summary>
        /// Maps local coordinates into world space as origin + x·axisX + y·axisY + z·axisZ and
        /// converts the result to an Eyeshot point. For example, origin (1,0,0) with axisX (0,1,0)
        /// and x = 2 gives (1,2,0).
        /// </summary>
        private static devDept.Geometry.Point3D Transform(Point3D origin, Vector3D axisX, Vector3D axisY, Vector3D axisZ, double x, double y, double z)
        {
            var local = origin + (axisX * x) + (axisY * y) + (axisZ * z);
            return new devDept.Geometry.Point3D(local.X, local.Y, local.Z);
        }

        private EntityList CreateFillEntities()
        {
            foreach (var fill in ViewModel.SurfaceFills)
            {
                // Fewer than three points cannot bound a region, so the fill is skipped.
                if (fill.Outline.Count < 3)
                {
                    continue;
                }

                var normal = fill.Normal;
                var origin = fill.Outline[0];

                // Find first non-degenerate chord to define X-axis of the local frame.
                var axisX = default(Vector3D);
                // Each chord from the first point has its part along the normal removed, leaving
                // only its in-plane direction. Chords shorter than about 1e-9 after this are
                // ignored, because normalising them would give an unstable axis.
                for (int i = 1; i < fill.Outline.Count; i++)
                {
                    var chord = fill.Outline[i] - origin;
                    var inPlane = chord - (normal * (chord | normal));
                    if (inPlane.MagnitudeSquared > 1e-18)
                    {
                        axisX = inPlane.Normalize;
                        break;
                    }
                }

                // No usable chord means every point coincides with the origin or lies along the
                // normal, so no frame can be built.
                if (axisX == default(Vector3D))
                {
                    continue;
                }

                // Taking the normal with axisX gives the second in-plane axis, completing a
                // right-handed frame on the plate.
                var axisY = normal * axisX;
                axisY = axisY.Normalize;

                // Build polygon in 2D local frame (closed, for the region outline).
                var localPoints = new List<devDept.Geometry.Point3D>(fill.Outline.Count + 1);
                // Dot products with the two axes give the 2D coordinates. For example, with origin
                // (0,0,0), axisX (1,0,0) and axisY (0,1,0), the point (2,3,0) maps to (2,3,0).
                foreach (var point in fill.Outline)
                {
                    var delta = point - origin;
                    localPoints.Add(new devDept.Geometry.Point3D(delta | axisX, delta | axisY, 0.0));
                }

                // Repeats the first point so that LinearPath forms a closed outline for the
                // Region.
                localPoints.Add(new devDept.Geometry.Point3D(localPoints[0].X, localPoints[0].Y, 0.0));

                // Only the part of the extrusion along the normal sets the local z height of the
                // extruded mesh.
                var faceMag = fill.Extrusion | normal;

                Mesh extruded;
                // If any of the region or extrusion steps throws, that fill is skipped and the
                // rest are still produced.
                try
                {
#pragma warning disable CA1416 // Region constructor with collections is supported on all target platforms; suppressing incorrect analyzer warning
                    var region = new Region(new LinearPath(localPoints));
                    region.Regen(DeviationAngleRad);
                    extruded = region.ExtrudeAsMesh(
                        new devDept.Geometry.Vector3D(0, 0, faceMag),
                        MaxTolerance,
                        DeviationAngleRad,
                        Mesh.natureType.Smooth);
                }
                catch (Exception)
                {
                    continue;
                }

                // Slant vector: fill.Extrusion drives both lift-off and in-plane extent.
                var slant = fill.Extrusion / faceMag;

                // Map local 2D mesh vertices to world, adding slant displacement.
                extruded.Vertices = [.. extruded.Vertices.Select(vertex => Transform(origin, axisX, axisY, slant, vertex.X, vertex.Y, vertex.Z))];

                // Vertex positions changed in the slant mapping, so the normals are recomputed to
                // match.
                extruded.UpdateNormals();
                var fillMesh = new Eyeshot.MeshWithEdge(extruded, null, true);
                fillMesh.LightWeight = true;
                yield return fillMesh;
            }
        }

        /// <summary>
        /// The unit arrow points toward z = 0. A square pyramid runs from the tip to a 1×1 square
        /// at z = 0.375. A flat ring closes the back of the head down to a shaft one third as wide,
        /// and the shaft runs to z = 1 and is capped there. That gives 13 vertices and 22 triangles
        /// forming a closed shell.
        /// </summary>
        private static UnitArrowMesh CreateRectangularArrowMesh()
        {
            // Vertices: tip (0,0,0), rectangles at z=0.375, inner rectangle at z=1.
            var vertices = new[]
            {
                new Point3D( 0.0,  0.0,   0.0),  // 0: tip
                new Point3D( 0.5,  0.5,   0.375), // 1: rect A
                new Point3D(-0.5,  0.5,   0.375), // 2: rect B
                new Point3D(-0.5, -0.5,   0.375), // 3: rect C
                new Point3D( 0.5, -0.5,   0.375), // 4: rect D
                new Point3D( 0.16666666666666666,  0.16666666666666666,   0.375), // 5: inner rect A
                new Point3D(-0.16666666666666666,  0.16666666666666666,   0.375), // 6: inner rect B
                new Point3D(-0.16666666666666666, -0.16666666666666666,   0.375), // 7: inner rect C
                new Point3D( 0.16666666666666666, -0.16666666666666666,   0.375), // 8: inner rect D
                new Point3D( 0.16666666666666666,  0.16666666666666666,   1.0), // 9: base inner rect A
                new Point3D(-0.16666666666666666,  0.16666666666666666,   1.0), // 10: base inner rect B
                new Point3D(-0.16666666666666666, -0.16666666666666666,   1.0), // 11: base inner rect C
                new Point3D( 0.16666666666666666, -0.16666666666666666,   1.0), // 12: base inner rect D
            };

            var triangles = new[]
            {
                // Head: tip fan (4 faces)
                new IndexTriangle(0, 1, 4),
                new IndexTriangle(0, 2, 1),
                new IndexTriangle(0, 3, 2),
                new IndexTriangle(0, 4, 3),

                // Head: side walls (8 faces 2 per side, quads)
                new IndexTriangle(4, 1, 5), new IndexTriangle(4, 5, 8),
                new IndexTriangle(1, 2, 6), new IndexTriangle(1, 6, 5),
                new IndexTriangle(2, 3, 7), new IndexTriangle(2, 7, 6),
                new IndexTriangle(3, 4, 8), new IndexTriangle(3, 8, 7),

                // Rectangle: outer wall (8 faces 2 per side)
                new IndexTriangle(8, 5, 9), new IndexTriangle(8, 9, 12),
                new IndexTriangle(5, 6, 10), new IndexTriangle(5, 10, 9),
                new IndexTriangle(6, 7, 11), new IndexTriangle(6, 11, 10),
                new IndexTriangle(7, 8, 12), new IndexTriangle(7, 12, 11),
                
                // Rectangle: base quad (2 faces)
                new IndexTriangle(12, 9, 10), new IndexTriangle(12, 10, 11),
            };

            return new UnitArrowMesh(vertices, triangles);
        }

        /// <summary>
        /// Loads show only when the scene toggle, the layer visibility and the not-hidden flag are
        /// all true.
        /// </summary>
        private bool GetVisibility() => ViewModel.Scene.LoadsVisible && ViewModel.Layer.Visible && !ViewModel.IsHidden;

        /// <summary>
        /// Selection wins over highlight, and highlight wins over the default load colour.
        /// </summary>
        private Color GetColor()
        {
            if (ViewModel.IsSelected)
            {
                return SceneController.PresentationSettings.PaletteSettings.Selection;
            }

            if (ViewModel.IsHighlighted)
            {
                return SceneController.PresentationSettings.PaletteSettings.Highlight;
            }

            return SceneController.PresentationSettings.PaletteSettings.SteelLoad;
        }

        // Semi-transparent fill color: base RGB with alpha FillAlpha.
        private Color GetFillColor()
        {
            // Keeps the state-dependent RGB so the fill follows selection and highlight while
            // staying faint (alpha 30 of 255).
            var baseColor = GetColor();
            return Color.FromArgb(FillAlpha, baseColor.R, baseColor.G, baseColor.B);
        }

        // Opaque edge outline color (same RGB as base color, alpha = 255).
        private Color GetEdgeColor()
        {
            // Forces alpha to 255 so the outline stays fully opaque over the faint fill.
            var baseColor = GetColor();
            return Color.FromArgb(255, baseColor.R, baseColor.G, baseColor.B);
        }
    }
}
