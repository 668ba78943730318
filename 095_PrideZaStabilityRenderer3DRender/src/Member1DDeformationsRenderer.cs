/*
 * Draws a deformation diagram for one-dimensional members as a single line point cloud, plus
 * optional value labels. Any redraw trigger calls UpdateEntity, either directly or through the
 * refresh timer. UpdateEntity runs under a lock: it removes the previous cloud and labels, then
 * asks CreateEntityForDeformations for a new cloud. CreateEntityForDeformations makes two passes
 * over the members: the first finds the largest absolute value for scaling, and the second writes
 * point coordinates into the reused pointArray buffer and creates labels. The entity field and the
 * labels list hold the scene objects that the next update or Cleanup must remove.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.Extensions;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Stability.Presentation3D.ViewModels;

using PrideZa.Geometry;


namespace PrideZa.Stability.Renderer3D.Renderers
{
	public class Member1DDeformationsRenderer : RendererEyeshotBase<Member1DDeformationsGlobalViewModel3D>
	{
		private readonly UiThreadRefreshTimer refreshTimer;
		private IdeaFastPointCloud entity;
		private readonly object updateLock;
		private readonly List<Label3D> labels;
		private readonly List<float> pointArray;
		private readonly Color labelBackground;
		private readonly IStabilityRendererLogger rendererLogger;

		public Member1DDeformationsRenderer(ISceneController sceneController, IBlockManager blockManager, IShapeManager shapeManager, Member1DDeformationsGlobalViewModel3D viewModel, IStabilityRendererLogger logger, SynchronizationContext uiContext) :
			base(sceneController, viewModel, blockManager, shapeManager, logger)
		{
			this.updateLock = new object();
			this.labels = [];
			this.pointArray = [];
			this.labelBackground = Color.FromArgb(255, 150, 200, 255);
			this.rendererLogger = logger;

			// Selection changes and scene layer-visibility events go through this timer rather
			// than calling UpdateEntity directly.
			this.refreshTimer = new UiThreadRefreshTimer(uiContext, viewModel.CheckReevaluationAndResetState, this.UpdateEntity);

			viewModel.Scene.LayerVisibilityChanged += this.Scene_LayerVisibilityChanged;
		}

		protected override void SetupBinding()
		{
			this.Bind(x => x.Scene.Members1DVisible, this.UpdateEntity);
			this.Bind(x => x.Scene.DisplayedDeformations, this.UpdateEntity);
			this.Bind(x => x.Scene.InternalForcesLabels, this.UpdateEntity);
			this.Bind(x => x.Scene.InternalForcesScale, this.UpdateEntity);
			this.ViewModel.Scene.Selection.SelectionChanged += this.SelectionChanged;
		}

		void Scene_LayerVisibilityChanged(SceneViewModel3DBase scene, LayerViewModel3D layer)
		{
			this.refreshTimer.Request();
		}

		/// <summary>
		/// Nothing is created here, because the cloud and labels are built on demand in
		/// UpdateEntity.
		/// </summary>
		protected override void CreateSceneEntities(SceneUpdateItem updateItem)
		{
		}

		private void SelectionChanged(IReadOnlyCollection<ViewModel3DBase> selectedItems)
		{
			// This does not redraw directly; it only marks the view model for reevaluation.
			this.ViewModel.RequestReevaluation();
		}

		private void UpdateEntity()
		{
			lock (this.updateLock)
			{
				SceneUpdateItem update = new SceneUpdateItem();
				if (this.entity != null)
				{
					update.RemoveEntity(this.entity);
					this.entity = null;
				}

				foreach (Label3D label in this.labels)
				{
					// A foreach iteration variable can't be passed by ref, so a local copy is
					// used.
					var l = label;
					this.RemoveFastLabel(ref l);
				}

				this.labels.Clear();

				// The removal is queued before the rebuild, so the old cloud and labels are
				// already gone even if the rebuild below throws.
				this.ScreenUpdateManager.AddChange(update);

				try
				{
					SceneUpdateItem updateItem = new SceneUpdateItem();
					HashSet<Member1DViewModel3D> membersToShow = [];

					// If members are hidden but deformations are on, the set stays empty and
					// CreateEntityForDeformations still returns an entity with zero points.
					if (this.ViewModel.Scene.DisplayedDeformations != DisplayedDeformations.None && this.ViewModel.Scene.Members1DVisible)
					{
						foreach (Member1DViewModel3D member in this.ViewModel.Scene.GetMembersForResultDiagrams())
						{
							membersToShow.Add(member);
						}
					}

					this.entity = this.CreateEntityForDeformations(membersToShow);

					if (this.entity != null)
					{
						updateItem.AddEntity(new AddEntityUpdateItem
						{
							Entity = this.entity,
							LayerName = this.ViewModel.Layer.Name,
							Color = System.Drawing.Color.Blue
						});
					}

					this.ScreenUpdateManager.AddChange(updateItem);
				}
				catch (Exception exception)
				{
					this.rendererLogger.FailedToUpdateResultsScene("Member1DDeformationsRenderer", exception);
				}

				// Render is requested even when the rebuild failed, so the removal still shows.
				this.ScreenUpdateManager.RequestRender();
			}
		}

		private IdeaFastPointCloud CreateEntityForDeformations(IReadOnlyCollection<Member1DViewModel3D> members)
		{
			int? resultClassId = this.ViewModel.Scene.DeformationsGlobal?.SelectedResultClassId;
			if (this.ViewModel.Scene.DisplayedDeformations == DisplayedDeformations.None ||
					!resultClassId.HasValue)
			{
				// A missing DeformationsGlobal gives no result class id, so nothing is drawn.
				return null;
			}

			Vector3D dir = this.GetDiagramDirection();
			var currentScale = this.ViewModel.Scene.InternalForcesScale;

			double maxForce = double.NegativeInfinity;

			foreach (Member1DViewModel3D memberViewModel in members)
			{
				foreach (Element1DViewModel3D element in memberViewModel.Elements)
				{
					var comp = this.GetComponentByDisplayType(resultClassId.Value, element.Deformations);
					if (comp == null)
					{
						continue;
					}

					foreach (var forceValue in comp.Elements)
					{
						var absValue = Math.Abs(forceValue.Force);
						if (absValue > maxForce)
						{
							maxForce = absValue;
						}
					}
				}
			}

			// This normalises to the largest absolute value across all members. For example, a
			// scale of 2 with a maximum of 0.004 gives a coefficient of 250 and a factor of 500,
			// so a value of 0.002 is offset by 1 unit. With no values at all, maxForce stays
			// negative infinity and the coefficient becomes 0.
			var scaleCoeff = 1.0 / Math.Max(1e-5, Math.Abs(maxForce));

			currentScale = currentScale * scaleCoeff;

			int pointCount = 0;
			foreach (Member1DViewModel3D memberViewModel in members)
			{
				foreach (Element1DViewModel3D element in memberViewModel.Elements)
				{
					DeformationComponentViewModel comp = this.GetComponentByDisplayType(resultClassId.Value, element.Deformations);
					if (comp == null)
					{
						continue;
					}

					ForceElementViewModel minForce = null;
					ForceElementViewModel maxForceValue = null;
					ForceElementViewModel previousForceValue = null;

					// Values are sorted by position so that each outline segment joins
					// neighbouring stations.
					foreach (ForceElementViewModel forceValue in comp.Elements.OrderBy(x => x.RelativePosition))
					{
						// The minimum is only seeded by a value below -1e-8, and the maximum only
						// by a value above 1e-8. For example, values 0, -0.3, -0.5 and 0.2 give a
						// minimum of -0.5 and a maximum of 0.2, while an all-zero element gets no
						// extreme labels.
						if (minForce == null && forceValue.Force < -1e-8)
						{
							minForce = forceValue;
						}
						else if (minForce != null && minForce.Force.IsGreater(forceValue.Force, 1e-10))
						{
							minForce = forceValue;
						}

						if (maxForceValue == null && forceValue.Force > 1e-8)
						{
							maxForceValue = forceValue;
						}
						else if (maxForceValue != null && maxForceValue.Force.IsLesser(forceValue.Force, 1e-10))
						{
							maxForceValue = forceValue;
						}

						Point3D point = GetPositionOnElement(forceValue.RelativePosition, element);
						var pointGlobal = memberViewModel.LCS.ToGlobal(point, true);
						// Points are always appended in pairs, and each pair is one segment under
						// the Lines style. This first pair is a hatch line from the member axis to
						// the deformed point.
						pointCount = this.AddPoint(pointCount, pointGlobal);

						// The offset is applied in the member's local system before conversion, so
						// the diagram follows the member's orientation.
						Point3D deformationPoint = memberViewModel.LCS.ToGlobal(point + dir * (forceValue.Force * currentScale), true);
						pointCount = this.AddPoint(pointCount, deformationPoint);

						if (previousForceValue != null)
						{
							// This second pair joins the previous deformed point to the current
							// one and forms the diagram outline. It only appears from the second
							// station onward.
							Point3D prevPosInDeformation = memberViewModel.LCS.ToGlobal(GetPositionOnElement(previousForceValue.RelativePosition, element) + dir * (previousForceValue.Force * currentScale), true);

							pointCount = this.AddPoint(pointCount, prevPosInDeformation);
							pointCount = this.AddPoint(pointCount, deformationPoint);
						}

						if (this.ViewModel.Scene.InternalForcesLabels == InternalForcesLabels.OnDiagram)
						{
							this.labels.Add(this.AddFastLabel(forceValue.Label ?? "", deformationPoint, default, this.labelBackground, true, "Tahoma", 8.25, FontStyle.Regular, ContentAlignment.MiddleCenter));
						}

						previousForceValue = forceValue;
					}

					if (this.ViewModel.Scene.InternalForcesLabels == InternalForcesLabels.OnExtremes)
					{
						if (minForce != null)
						{
							Point3D pos = memberViewModel.LCS.ToGlobal(GetPositionOnElement(minForce.RelativePosition, element) + dir * (minForce.Force * currentScale), true);
							this.labels.Add(this.AddFastLabel(minForce.Label ?? "", pos, default, this.labelBackground, true, "Tahoma", 8.25, FontStyle.Regular, ContentAlignment.MiddleCenter));
						}

						if (maxForceValue != null)
						{
							Point3D pos = memberViewModel.LCS.ToGlobal(GetPositionOnElement(maxForceValue.RelativePosition, element) + dir * (maxForceValue.Force * currentScale), true);
							this.labels.Add(this.AddFastLabel(maxForceValue.Label ?? "", pos, default, this.labelBackground, true, "Tahoma", 8.25, FontStyle.Regular, ContentAlignment.MiddleCenter));
						}
					}
				}
			}

			// Only the first pointCount floats are valid, because pointArray keeps stale values
			// from larger earlier calls.
			float[] points = new float[pointCount];
			this.pointArray.CopyTo(0, points, 0, pointCount);

			IdeaFastPointCloud newEntity = new(this.ViewModel, points)
			{
				DrawingStyle = PointCloud.drawingStyleType.Lines,
				Selectable = false
			};

			return newEntity;
		}

		private Vector3D GetDiagramDirection()
		{
			Vector3D dir;

			// Only Uy is drawn along local Y. Ux, Uz and Usum are all drawn along local Z.
			if (this.ViewModel.Scene.DisplayedDeformations == DisplayedDeformations.Uy)
			{
				dir = new Vector3D(0, 1, 0);
			}
			else
			{
				dir = new Vector3D(0, 0, 1);
			}

			return dir;
		}

		private int AddPoint(int pointCount, Point3D point)
		{
			// Each point takes three floats (X, Y, Z), so pointCount counts floats, not points.
			this.pointArray.EnsureCapacity(pointCount + 3);
			pointCount = this.AddPointElement(pointCount, point.X);
			pointCount = this.AddPointElement(pointCount, point.Y);
			pointCount = this.AddPointElement(pointCount, point.Z);
			return pointCount;
		}

		private int AddPointElement(int pointCount, double value)
		{
			// Existing slots are overwritten and new ones appended, so the buffer grows to the
			// largest size ever needed and is reused.
			if (this.pointArray.Count <= pointCount)
			{
				this.pointArray.Add((float)value);
			}
			else
			{
				this.pointArray[pointCount] = (float)value;
			}

			return pointCount + 1;
		}

		private DeformationComponentViewModel GetComponentByDisplayType(int resultClassId, Element1DDeformationsViewModel3D element)
		{
			DeformationComponentViewModel comp;
			switch (this.ViewModel.Scene.DisplayedDeformations)
			{
				case DisplayedDeformations.Usum:
					// A missing entry for the result class gives a null component, and the caller
					// then skips that element.
					comp = element[resultClassId]?.Usum;
					break;
				case DisplayedDeformations.Ux:
					comp = element[resultClassId]?.Ux;
					break;
				case DisplayedDeformations.Uy:
					comp = element[resultClassId]?.Uy;
					break;
				case DisplayedDeformations.Uz:
					comp = element[resultClassId]?.Uz;
					break;
				default:
					comp = null;
					break;
			}

			return comp;
		}

		private static Point3D GetPositionOnElement(double relativePosition, Element1DViewModel3D element)
		{
			// This interpolates linearly along the segment that includes eccentricities. For
			// example, 0.25 on a segment from (0,0,0) to (4,0,0) gives (1,0,0).
			var direction = element.SegmentWithEccentricities.EndPoint - element.SegmentWithEccentricities.StartPoint;
			return element.SegmentWithEccentricities.StartPoint + (direction * relativePosition);
		}

		public override void Cleanup()
		{
			// The timer is disposed before base cleanup, so it can't call UpdateEntity on a
			// torn-down renderer.
			this.refreshTimer.Dispose();
			base.Cleanup();
		}

		protected override void Cleanup(SceneUpdateItem updateItem)
		{
			if (this.entity != null)
			{
				updateItem.RemoveEntity(this.entity);
			}

			// Both event subscriptions made in the constructor and in SetupBinding are released
			// here, alongside the scene objects.
			this.ViewModel.Scene.LayerVisibilityChanged -= this.Scene_LayerVisibilityChanged;

			foreach (Label3D label in this.labels)
			{
				var l = label;
				this.RemoveFastLabel(ref l);
			}

			this.labels.Clear();

			this.ViewModel.Scene.Selection.SelectionChanged -= this.SelectionChanged;
		}

		protected override void OnLayerVisibilityChanged(NotifyWithTracingBase sender, PropertyChangedEventArgsExt ext)
		{
			base.OnLayerVisibilityChanged(sender, ext);
			// Unlike the scene event, this override redraws at once instead of going through the
			// refresh timer.
			this.UpdateEntity();
		}

		protected override void OnHiddenChanged()
		{
		}

		protected override void UpdateLayer(string layerName)
		{
		}
	}
}
