/*
 * Draws a fixed local axis marker with a text label for each axis. CreateSceneEntities adds one
 * non-selectable mesh reference under the constant key lcs, on the scene's LCS layer with its
 * origin moved to x = -0.3. It then adds one label per entry of axisLabels. Cleanup removes both
 * and empties the label list. Visibility depends only on the scene LCS switch and the hidden
 * state, and UpdateVisibility pushes it to the reference and to every label directly.
 */
using System.Collections.Generic;
using System.Drawing;
using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Geometry;
using PrideZa.Stability.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Stability.Renderer3D.Renderers
{
	/// <summary>
	/// Renderer for <see cref="LcsMarkerViewModel3D"/>.
	/// </summary>
	public sealed class LcsMarkerRenderer : RendererEyeshotBase<LcsMarkerViewModel3D>
	{
		#region Fields

		private IdeaBlockReference lcsReference;
		/// <summary>
		/// Label texts, positions and colours are computed once per renderer instance and reused on
		/// every rebuild.
		/// </summary>
		private readonly IReadOnlyList<LcsAxisLabel> axisLabels = LcsAxisLabelFactory.Create(0.3, -0.3);
		/// <summary>
		/// Starts empty so UpdateVisibility and Cleanup loop over nothing before the labels exist.
		/// </summary>
		private IReadOnlyList<Label3D> lcsLabels = [];

		#endregion

		#region Construtors

		public LcsMarkerRenderer(
			ISceneController sceneController,
			IBlockManager blockManager,
			IShapeManager shapeManager,
			LcsMarkerViewModel3D viewModel,
			IRendererEyeshotLogger logger)
			: base(sceneController, viewModel, blockManager, shapeManager, logger)
		{
		}

		#endregion

		#region Base overrides

		/// <inheritdoc/>
		protected override void SetupBinding()
		{
			Bind(x => x.Scene.LCSVisible, UpdateVisibility);
		}

		/// <inheritdoc/>
		protected override void CreateSceneEntities(SceneUpdateItem updateItem)
		{
			lcsReference = AddReference(
				"lcs",
				() => LCSMeshFactory.CreateEntities(axisLength: 0.3, lineThickness: 1f),
				applyParentColor: false,
				color: SceneController.PresentationSettings.PaletteSettings.Members,
				updateItem,
				CoordinateSystem.Default with
				{
					Origin = new Point3D(-0.3, 0, 0)
				},
				ViewModel.Scene.LcsLayer.Name,
				selectable: false,
				visible: GetVisibility());

			List<Label3D> labels = new List<Label3D>(axisLabels.Count);
			foreach (LcsAxisLabel axisLabel in axisLabels)
			{
				labels.Add(AddFastLabel(axisLabel.Text, axisLabel.Position, axisLabel.Color, Color.Empty, GetVisibility()));
			}

			lcsLabels = labels;
		}

		#endregion

		#region Base overrides

		/// <inheritdoc/>
		protected override void Cleanup(SceneUpdateItem updateItem)
		{
			RemoveReference(ref lcsReference, updateItem);
			foreach (Label3D label in lcsLabels)
			{
				// A foreach iteration variable cannot be passed by ref, so each label is copied to
				// a local first.
				Label3D removedLabel = label;
				RemoveFastLabel(ref removedLabel);
			}

			lcsLabels = [];
		}

		/// <inheritdoc/>
		protected override void UpdateLayer(string layerName)
		{
		}

		/// <inheritdoc/>
		protected override void OnHiddenChanged()
		{
			UpdateVisibility();
		}

		#endregion

		#region Private methods

		private void UpdateVisibility()
		{
			var visibility = GetVisibility();
			UpdateReferenceVisibility(lcsReference, visibility);
			foreach (var label in lcsLabels)
			{
				label.Visible = visibility;
			}

			// Label visibility is set on the label objects directly rather than through a
			// reference helper, so a redraw is requested once all changes are made.
			ScreenUpdateManager.RequestRender();
		}

		private bool GetVisibility()
		{
			return ViewModel.Scene.LCSVisible && !ViewModel.IsHidden;
		}

		#endregion
	}
}
