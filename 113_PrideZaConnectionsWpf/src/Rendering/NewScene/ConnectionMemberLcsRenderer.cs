using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Connections.PresentationLogic.Scene;
using devDept.Eyeshot.Entities;

namespace PrideZa.Connections.Wpf.Rendering.NewScene
{
    /// <summary>
    /// Repræsenterer visualiseringen af koordinatsystemet for medlemmer i forbindelsen.
    /// Dette er en read-only visualisering, der ikke skal interagere med brugeren.
    /// </summary>
    public sealed class ConnectionMemberLcsRenderer : RendererEyeshotBase<ConnectionMemberLcsViewModel3D>
    {
        /// <summary>
        /// Længden af koordinatsystemets akser.
        /// </summary>
        private const double AxisLength = 0.12;

        /// <summary>
        /// Antal sektorer til at tegne koordinatsystemet med.
        /// </summary>
        private const int Slices = 3;

        /// <summary>
        /// Skriftstørrelsen på aksemærkaterne.
        /// </summary>
        private const double LabelFontSize = 5.5;

        /// <summary>
        /// Nøglen, der bruges til at identificere denne blok.
        /// </summary>
        private static readonly string BlockKey = string.Create(
            CultureInfo.InvariantCulture,
            $"connection_member_lcs_{AxisLength}_{Slices}");

        /// <summary>
        /// Reference til aksepilene i koordinatsystemet.
        /// </summary>
        private PrideZa.Common.EyeshotRenderer.Core.Entities.IdeaBlockReference arrows;

        /// <summary>
        /// Aksemærkater ved spidserne af akserne.
        /// </summary>
        private static readonly IReadOnlyList<LcsAxisLabel> AxisLabels = LcsAxisLabelFactory.Create(AxisLength, 0.0);

        /// <summary>
        /// Labels i spidserne af aksepilene.
        /// </summary>
        private List<Label3D> labels = new List<Label3D>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionMemberLcsRenderer"/> class.
        /// </summary>
        /// <param name="sceneController">Scenen.</param>
        /// <param name="viewModel">View modellen, d.v.s. Modellen repræsenterer koordinatsystemet.</param>
        /// <param name="blockManager">Block manageren.</param>
        /// <param name="shapeManager">Shape manageren.</param>
        /// <param name="logger">Logger objektet.</param>
        public ConnectionMemberLcsRenderer(
            ISceneController sceneController,
            ConnectionMemberLcsViewModel3D viewModel,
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
            // The block is shared under BlockKey, which embeds AxisLength and Slices in invariant
            // culture, so changing either constant gives a new key instead of reusing arrows of
            // the old size.
            arrows = AddReference(BlockKey, () => LCSMeshFactory.CreateEntities(AxisLength, 1f, Slices), false, Color.Black, updateItem, null, ViewModel.Layer.Name, false, GetVisibility());

            // Labels go into a local list and reach the field only after all are added, so Cleanup
            // and OnHiddenChanged never see a half-built set.
            List<Label3D> l = new List<Label3D>(AxisLabels.Count);
            foreach (LcsAxisLabel axisLabel in AxisLabels)
            {
                Label3D label = AddFastLabel(axisLabel.Text, axisLabel.Position, axisLabel.Color, Color.Empty, GetVisibility(), "Tahoma", LabelFontSize, System.Drawing.FontStyle.Regular, ContentAlignment.BottomLeft);
                label.AutoHide = true; // skjul aksemærkatet for forgrundselementer
                l.Add(label);
            }

            labels = l;
        }

        /// <inheritdoc/>
        protected override void Cleanup(SceneUpdateItem updateItem)
        {
            RemoveReference(ref arrows, updateItem);
            foreach (Label3D label in labels)
            {
                // A foreach variable cannot be passed by ref, so it is copied to a local first.
                Label3D l = label;
                RemoveFastLabel(ref l);
            }

            // A fresh list means a later OnHiddenChanged or Cleanup does not touch labels that
            // were already removed.
            labels = new List<Label3D>();
        }

        /// <inheritdoc/>
        protected override void UpdateLayer(string layerName)
        {
            // Only the arrow block moves to the new layer; the labels are not moved here.
            UpdateReferenceLayer(arrows, layerName);
        }

        /// <inheritdoc/>
        protected override void OnHiddenChanged()
        {
            // Visibility is read once and applied to both the arrows and the labels, so the two
            // always agree.
            bool visible = GetVisibility();
            UpdateReferenceVisibility(arrows, visible);
            foreach (Label3D label in labels)
            {
                label.Visible = visible;
            }

            ScreenUpdateManager.RequestRender();
        }

        private bool GetVisibility()
        {
            // The axes show only when the layer is visible and the member is not hidden.
            return ViewModel.Layer.Visible && !ViewModel.IsHidden;
        }
    }
}
