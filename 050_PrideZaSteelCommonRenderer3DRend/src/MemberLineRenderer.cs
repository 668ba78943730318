/*
 * Draws a steel member's axis as one block reference in an Eyeshot scene, driven by a
 * MemberLineViewModel3D. SetupBinding routes highlight and selection changes to UpdateColor and
 * the scene's member-lines flag to UpdateVisibility. CreateSceneEntities adds the reference under
 * a key from GetCacheKey, with CreateAxisEntities as the factory for its line entities, and stores
 * it in lineReference. Cleanup removes that reference, and later color, layer and visibility
 * updates all act on that same stored field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using devDept.Eyeshot.Entities;

namespace PrideZa.SteelCommon.Renderer3D.Renderers
{
    /// <summary>
    /// Renderer for steel members.
    /// </summary>
    public sealed class MemberLineRenderer : RendererEyeshotBase<MemberLineViewModel3D>
    {
        /// <summary>
        /// Assigned in CreateSceneEntities and passed by ref to RemoveReference in Cleanup; the
        /// update methods read it.
        /// </summary>
        private IdeaBlockReference lineReference;

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberLineRenderer"/> class.
        /// </summary>
        /// <param name="sceneController"></param>
        /// <param name="viewModel"></param>
        /// <param name="blockManager"></param>
        /// <param name="shapeManager"></param>
        /// <param name="logger"></param>
        public MemberLineRenderer(ISceneController sceneController, MemberLineViewModel3D viewModel, IBlockManager blockManager, IShapeManager shapeManager, IRendererEyeshotLogger logger) : base(sceneController, viewModel, blockManager, shapeManager, logger)
        {
        }

        /// <inheritdoc/>
        protected override void SetupBinding()
        {
            Bind(x => x.IsHighlighted, UpdateColor);
            Bind(x => x.IsSelected, UpdateColor);
            Bind(x => x.Scene.MemberLinesVisible, UpdateVisibility);
        }

        /// <inheritdoc/>
        protected override void CreateSceneEntities(SceneUpdateItem updateItem)
        {
            // Color and visibility are computed here so the reference starts in the view model's
            // current state; later changes arrive through the bindings.
            lineReference = AddReference(
                GetCacheKey(),
                () => { return CreateAxisEntities(ViewModel); },
                true,
                GetColor(),
                updateItem,
                null,
                ViewModel.Layer.Name,
                ViewModel.CanBePicked,
                GetVisibility(),
                ViewModel.LineWeight);
        }

        private void UpdateColor()
        {
            // A binding can fire before CreateSceneEntities has made the reference, and then there
            // is nothing to recolor.
            if (lineReference == null)
            {
                return;
            }

            lineReference.Color = GetColor();
            // Requests a render so the new color is drawn.
            ScreenUpdateManager.RequestRender();
        }

        internal Color GetColor()
        {
            // Precedence is selection, then highlight, then the axis color, or the palette's
            // member color when AxisColor is null.
            if (ViewModel.IsSelected)
            {
                return SceneController.PresentationSettings.PaletteSettings.Selection;
            }

            if (ViewModel.IsHighlighted)
            {
                return SceneController.PresentationSettings.PaletteSettings.Highlight;
            }

            var color = ViewModel.AxisColor ?? SceneController.PresentationSettings.PaletteSettings.Members;
            // A non-opaque member keeps the color's own alpha; an opaque one is forced to alpha
            // 255, so a member color with alpha 128 comes back fully opaque.
            if (!ViewModel.IsOpaque)
            {
                return color;
            }

            int alpha = 255; // Opaque
            return Color.FromArgb(alpha, color);
        }

        /// <inheritdoc/>
        protected override void Cleanup(SceneUpdateItem updateItem)
        {
            RemoveReference(ref lineReference, updateItem);
        }

        /// <inheritdoc/>
        protected override void UpdateLayer(string layerName)
        {
            UpdateReferenceLayer(lineReference, layerName);
        }

        /// <inheritdoc/>
        protected override void OnHiddenChanged()
        {
            UpdateVisibility();
        }

        internal static IEnumerable<Entity> CreateAxisEntities(MemberLineViewModel3D viewModel)
        {
            // Rods and any line with a stipple pattern use the IfcBased line type; all other lines
            // are continuous.
            IdeaLineType type = viewModel.IsRod || viewModel.LineStipple != null ? IdeaLineType.IfcBased : IdeaLineType.Continuous;
            return PolyLineToPointCloudFactory.CreateRefLine(viewModel, type, viewModel.Geometry, viewModel.LineStipple);
        }

        private void UpdateVisibility()
        {
            UpdateReferenceVisibility(lineReference, GetVisibility());
        }

        private bool GetVisibility()
        {
            // The line shows only when the scene flag is on, its layer is visible and the member
            // is not hidden.
            return ViewModel.Scene.MemberLinesVisible && ViewModel.Layer.Visible && !ViewModel.IsHidden;
        }

        internal string GetCacheKey()
        {
            // Even though cache key will be the same for same member geometry, the visuals will be different - because member line won't have compound cross section end to end, but only keeps the same part as design point
            StringBuilder builder = new StringBuilder("STEELMEMBERLINE");
            // Each segment appends its start and end coordinates, formatted invariantly to at most
            // five decimals. A segment from (0,0,0) to (1.5,0,0) gives
            // "STEELMEMBERLINE_S0,0,0E1.5,0,0".
            foreach (var 
                segment in ViewModel.Geometry.Segments)
            {
                builder.Append(FormattableString.Invariant($"_S{segment.StartPoint.X:0.#####},{segment.StartPoint.Y:0.#####},{segment.StartPoint.Z:0.#####}"));
                builder.Append(FormattableString.Invariant($"E{segment.EndPoint.X:0.#####},{segment.EndPoint.Y:0.#####},{segment.EndPoint.Z:0.#####}"));
            }

            if(ViewModel.LineStipple != null)
            {
                ushort linetype = ViewModel.LineStipple.Value;
                // The stipple is written as four hex digits, so 0x00FF appends "_P00FF" and
                // different patterns get different keys.
                builder.Append($"_P{linetype:X4}");
            }

            if (ViewModel.IsRod)
            {
                // Marks rods separately, because a rod is drawn with the IfcBased line type even
                // when it has no stipple.
                builder.Append("_R");
            }

            return builder.ToString();
        }
    }
}
