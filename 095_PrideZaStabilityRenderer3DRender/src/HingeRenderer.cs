/*
 * Draws a member-end release as a small symbol, placed just inside the member's start or end. Each
 * released translation becomes a pair of parallel lines and each released rotation becomes a
 * circle. One block reference is created, keyed only by begin/end and the six release flags, so
 * hinges with equal flags share a key while colour is supplied separately. Selection and highlight
 * bindings recolour the reference. The scene hinge switch, layer visibility and hidden state
 * together decide whether it shows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Stability.Presentation3D.ViewModels;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace PrideZa.Stability.Renderer3D.Renderers
{
	/// <summary>
	/// Renderer for <see cref="HingeViewModel3D"/>.
	/// </summary>
	public sealed class HingeRenderer : RendererEyeshotBase<HingeViewModel3D>
	{
		private static readonly Color HingeColor = Color.FromArgb(0, 90, 10);
		/// <summary>
		/// Symbol scale in model units: the circle radius, and also the distance of the symbol
		/// centre from the local origin.
		/// </summary>
		private const double Radius = 0.08;

		#region Fields

		private IdeaBlockReference hingeReference;

		#endregion

		#region Construtors

		public HingeRenderer(
			ISceneController sceneController,
			HingeViewModel3D viewModel,
			IBlockManager blockManager,
			IShapeManager shapeManager,
			IRendererEyeshotLogger logger)
			: base(sceneController, viewModel, blockManager, shapeManager, logger)
		{
		}

		#endregion

		#region Base overrides

		/// <inheritdoc/>
		protected override void SetupBinding()
		{
			// Both bindings recompute the colour through GetColor, where selection takes priority
			// over highlight and either overrides HingeColor.
			Bind(x => x.IsSelected, () => UpdateReferenceColor(hingeReference, GetColor()));
			Bind(x => x.IsHighlighted, () => UpdateReferenceColor(hingeReference, GetColor()));
			Bind(x => x.Scene.HingesVisible, () => UpdateReferenceVisibility(hingeReference, GetVisibility()));
		}

		/// <inheritdoc/>
		protected override void CreateSceneEntities(SceneUpdateItem updateItem)
		{
			hingeReference = AddReference(
				GetCacheKey(),
				CreateHingeEntity,
				applyParentColor: true,
				color: GetColor(),
				updateItem,
				relativeLcs: null,
				ViewModel.Layer.Name,
				selectable: true,
				GetVisibility(),
				2f);
		}

		#endregion

		/// <inheritdoc/>
		protected override void Cleanup(SceneUpdateItem updateItem)
		{
			RemoveReference(ref hingeReference, updateItem);
		}

		/// <inheritdoc/>
		protected override void UpdateLayer(string layerName)
		{
			UpdateReferenceLayer(hingeReference, layerName);
		}

		/// <inheritdoc/>
		protected override void OnHiddenChanged()
		{
			UpdateReferenceVisibility(hingeReference, GetVisibility());
		}

		#region Private methods

		/// <summary>
		/// Example: a begin hinge releasing only Ry and Rz gives STABHINGE_B----yz; an end hinge
		/// releasing all six gives STABHINGE_EXYZxyz.
		/// </summary>
		private string GetCacheKey()
		{
			StringBuilder keyBuilder = new StringBuilder("STABHINGE_");
			keyBuilder.Append(ViewModel.IsBegin ? 'B' : 'E');
			keyBuilder.Append(ViewModel.ReleaseX ? 'X' : '-');
			keyBuilder.Append(ViewModel.ReleaseY ? 'Y' : '-');
			keyBuilder.Append(ViewModel.ReleaseZ ? 'Z' : '-');
			keyBuilder.Append(ViewModel.ReleaseRx ? 'x' : '-');
			keyBuilder.Append(ViewModel.ReleaseRy ? 'y' : '-');
			keyBuilder.Append(ViewModel.ReleaseRz ? 'z' : '-');

			return keyBuilder.ToString();
		}

		private IEnumerable<Entity> CreateHingeEntity()
		{
			var vecX = new Vector3D(1, 0, 0);
			var vecY = new Vector3D(0, 1, 0);
			var vecZ = new Vector3D(0, 0, 1);

			// Moves the symbol one radius along local x from the origin, to x = +0.08 for a begin
			// hinge and x = -0.08 for an end hinge.
			int dir = ViewModel.IsBegin ? 1 : -1;
			var center = new Point3D(Radius * dir, 0, 0);

			if (ViewModel.ReleaseX)
				foreach (var e in CreateSlide(center, Radius, vecX, vecZ))
					yield return e;

			if (ViewModel.ReleaseY)
				foreach (var e in CreateSlide(center, Radius, vecY, vecZ))
					yield return e;

			// The Z slide is spread along Y rather than Z, because offsetting a Z line along Z
			// itself would make both lines collinear.
			if (ViewModel.ReleaseZ)
				foreach (var e in CreateSlide(center, Radius, vecZ, vecY))
					yield return e;

			// Each rotation release adds a circle lying in the plane normal to its axis; entities
			// come out in a fixed order, translations before rotations.
			if (ViewModel.ReleaseRx)
				yield return CreateCircle(center, Radius, vecX);

			if (ViewModel.ReleaseRy)
				yield return CreateCircle(center, Radius, vecY);

			if (ViewModel.ReleaseRz)
				yield return CreateCircle(center, Radius, vecZ);
		}

		private static IEnumerable<Entity> CreateSlide(Point3D center, double size, Vector3D lineAxis, Vector3D offsetAxis)
		{
			// With the 0.08 radius, size becomes 0.2 and gap 0.04, so each line runs from -0.1 to
			// +0.1 along lineAxis. The first line sits at -0.02 and the second at +0.02 along
			// offsetAxis.
			size *= 2.5;
			double gap = size / 5;

			var begin = Offset(center, lineAxis, -size / 2, offsetAxis, -gap / 2);
			var end = Offset(center, lineAxis, size / 2, offsetAxis, -gap / 2);

			yield return new Line(begin, end);
			yield return new Line(Offset(begin, offsetAxis, gap), Offset(end, offsetAxis, gap));
		}

		private static Circle CreateCircle(Point3D center, double radius, Vector3D normal)
		{
			return new Circle(new Plane(center, normal), center, radius);
		}

		/// <summary>
		/// Adds two scaled axis vectors to a point without normalising them, so the scales are
		/// distances in model units only when the axes are unit vectors, as they are in
		/// CreateHingeEntity.
		/// </summary>
		private static Point3D Offset(Point3D point, Vector3D axisA, double scaleA, Vector3D axisB, double scaleB)
		{
			return new Point3D(
				point.X + axisA.X * scaleA + axisB.X * scaleB,
				point.Y + axisA.Y * scaleA + axisB.Y * scaleB,
				point.Z + axisA.Z * scaleA + axisB.Z * scaleB);
		}

		private static Point3D Offset(Point3D point, Vector3D axis, double scale)
		{
			return new Point3D(
				point.X + axis.X * scale,
				point.Y + axis.Y * scale,
				point.Z + axis.Z * scale);
		}

		private bool GetVisibility()
		{
			return ViewModel.Scene.HingesVisible && ViewModel.Layer.Visible && !ViewModel.IsHidden;
		}

		private Color GetColor()
		{
			if (ViewModel.IsSelected)
				return SceneController.PresentationSettings.PaletteSettings.Selection;
			if (ViewModel.IsHighlighted)
				return SceneController.PresentationSettings.PaletteSettings.Highlight;
			return HingeColor;
		}

		#endregion
	}
}
