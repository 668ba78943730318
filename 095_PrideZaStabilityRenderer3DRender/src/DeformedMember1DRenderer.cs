/*
 * Draws one deformed 1D member as a black dotted polyline through the view model's geometry.
 * CreateSceneEntities adds a single block reference, keyed by member id and segment coordinates;
 * Cleanup removes it, and the layer and visibility hooks update it in place. Visibility needs the
 * scene member switch and the layer to be on and the member not hidden. It is re-applied whenever
 * the member switch or the hidden state changes.
 */
using System.Collections.Generic;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;
using PrideZa.Stability.Presentation3D.ViewModels;
using System.Drawing;
using System.Text;
using System.Globalization;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using devDept.Eyeshot.Entities;

namespace PrideZa.Stability.Renderer3D.Renderers
{
	/// <summary>
	/// Renderer for <see cref="DeformedMember1DViewModel3D"/>.
	/// </summary>
	public sealed class DeformedMember1DRenderer : RendererEyeshotBase<DeformedMember1DViewModel3D>
	{
		#region Fields

		/// <summary>
		/// Set in CreateSceneEntities and passed by ref to RemoveReference in Cleanup; the layer
		/// and visibility helpers act on whatever it holds at that moment.
		/// </summary>
		private IdeaBlockReference lineReference;

		#endregion

		#region Construtors

		public DeformedMember1DRenderer(
			ISceneController sceneController,
			IBlockManager blockManager,
			IShapeManager shapeManager,
			DeformedMember1DViewModel3D viewModel,
			IRendererEyeshotLogger logger)
			: base(sceneController, viewModel, blockManager, shapeManager, logger)
		{
		}

		#endregion

		#region Base overrides

		/// <inheritdoc/>
		protected override void SetupBinding()
		{
			// Only the scene switch is bound here; hidden-state changes arrive through
			// OnHiddenChanged, which runs the same UpdateVisibility.
			base.Bind(x => x.Scene.Members1DVisible, UpdateVisibility);
		}

		/// <inheritdoc/>
		protected override void CreateSceneEntities(SceneUpdateItem updateItem)
		{
			lineReference = AddReference(
				GetCacheKey(),
				CreateLineEntities,
				applyParentColor: true,
				color: GetColor(),
				updateItem,
				relativeLcs: null,
				ViewModel.Layer.Name,
				selectable: true,
				GetVisibility());
		}

		#endregion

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

		#region Private methods

		private IEnumerable<Entity> CreateLineEntities()
		{
			return PolyLineToPointCloudFactory.CreateRefLine(ViewModel, IdeaLineType.Dot, ViewModel.Geometry);
		}

		private static Color GetColor()
		{
			return Color.Black;
		}

		private void UpdateVisibility()
		{
			UpdateReferenceVisibility(lineReference, GetVisibility());
		}

		private bool GetVisibility()
		{
			return ViewModel.Scene.Members1DVisible && ViewModel.Layer.Visible && !ViewModel.IsHidden;
		}

		/// <summary>
		/// Builds the key from the member id and every segment's start and end, each coordinate
		/// rounded to five decimals, so identical geometry gives an identical key. Example: member
		/// 7 with one segment from (0,0,0) to (1.5,0,2.123456) yields
		/// STABDEFMEMBER1D_7_S0,0,0E1.5,0,2.12346.
		/// </summary>
		private string GetCacheKey()
		{
			StringBuilder sb = new StringBuilder("STABDEFMEMBER1D_");
			sb.Append(ViewModel.MemberId);
			foreach (var segment in ViewModel.Geometry.Segments)
			{
				sb.Append(string.Format(CultureInfo.InvariantCulture, "_S{0:0.#####},{1:0.#####},{2:0.#####}", segment.StartPoint.X, segment.StartPoint.Y, segment.StartPoint.Z));
				sb.Append(string.Format(CultureInfo.InvariantCulture, "E{0:0.#####},{1:0.#####},{2:0.#####}", segment.EndPoint.X, segment.EndPoint.Y, segment.EndPoint.Z));
			}
			return sb.ToString();
		}

		#endregion
	}
}
