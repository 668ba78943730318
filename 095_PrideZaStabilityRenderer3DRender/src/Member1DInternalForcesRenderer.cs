/*
 * Draws internal-force diagrams as two line clouds: a blue one built from the lowest value at each
 * section and a red one from the highest, with labels attached at curve tips. UpdateEntity always
 * tears down the previous clouds and labels, then calls CreateEntityForLoads once for each curve
 * and queues the results with ScreenUpdateManager. CreateEntityForLoads scales every diagram by
 * the largest absolute force found. It writes x, y, z floats into the shared pointArray through
 * AddPoint, and the running count it returns decides how much of that buffer becomes the entity.
 * Rebuilds are serialized by updateLock because they mutate pointArray, labels and both entity
 * fields.
 */
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.Extensions;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Stability.Presentation3D.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using Point3D = PrideZa.Geometry.Point3D;
using Vector3D = PrideZa.Geometry.Vector3D;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using System.Threading;
using System.Drawing;

namespace PrideZa.Stability.Renderer3D.Renderers
{
	public class Member1DInternalForcesRenderer : RendererEyeshotBase<Member1DInternalForcesGlobalViewModel3D>
	{
		/// <summary>
		/// Constructed with the view model's reevaluation check and UpdateEntity; layer-visibility
		/// events only call Request on it instead of rebuilding directly.
		/// </summary>
		private readonly UiThreadRefreshTimer refreshTimer;
		/// <summary>
		/// Set to the blue cloud; may stay null when nothing is displayed.
		/// </summary>
		private IdeaFastPointCloud? entityMin;
		/// <summary>
		/// Set to the red cloud; null also when the max curve would coincide with the min curve.
		/// </summary>
		private IdeaFastPointCloud? entityMax;
		private readonly object updateLock = new object();
		private readonly List<Label3D> labels = new();
		/// <summary>
		/// Reused flat buffer of x, y, z floats; it is never shrunk, so values past the current
		/// count are leftovers from an earlier, larger rebuild.
		/// </summary>
		private readonly List<float> pointArray = new();
		private readonly Color labelBackground = Color.FromArgb(255, 150, 200, 255);
		private readonly IStabilityRendererLogger rendererLogger;

		public Member1DInternalForcesRenderer(ISceneController sceneController, IBlockManager blockManager, IShapeManager shapeManager,
			Member1DInternalForcesGlobalViewModel3D viewModel, IStabilityRendererLogger logger, SynchronizationContext uiContext)
			: base(sceneController, viewModel, blockManager, shapeManager, logger)
		{
			rendererLogger = logger;
			refreshTimer = new UiThreadRefreshTimer(uiContext, viewModel.CheckReevaluationAndResetState, UpdateEntity);
			viewModel.Scene.LayerVisibilityChanged += Scene_LayerVisibilityChanged;
		}

		protected override void SetupBinding()
		{
			Bind(x =>
				x.Scene.Members1DVisible,
				UpdateEntity);
			Bind(x =>
				x.Scene.DisplayedInternalForces,
				UpdateEntity);
			Bind(x =>
				x.Scene.InternalForcesLabels,
				UpdateEntity);
			Bind(x =>
				x.Scene.InternalForcesScale,
				UpdateEntity);

			// Unsubscribed again in Cleanup(SceneUpdateItem).
			ViewModel.Scene.Selection.SelectionChanged += SelectionChanged;
		}

		private void Scene_LayerVisibilityChanged(SceneViewModel3DBase scene, LayerViewModel3D layer)
		{
			refreshTimer.Request();
		}

		/// <summary>
		/// Left empty because all entities are created and replaced in UpdateEntity.
		/// </summary>
		protected override void CreateSceneEntities(SceneUpdateItem updateItem)
		{
		}

		private void SelectionChanged(IReadOnlyCollection<ViewModel3DBase> selectedItems)
		{
			// No redraw happens here; the view model is only asked to reevaluate.
			ViewModel.RequestReevaluation();
		}

		private void UpdateEntity()
		{
			lock (updateLock)
			{
				// Removal goes into its own update item queued before any rebuilding, so old
				// clouds and labels leave the scene even if building the new ones throws.
				SceneUpdateItem updateItem = new SceneUpdateItem();
				if (entityMin is not null)
				{
					updateItem.RemoveEntity(entityMin);
					entityMin = null;
				}
				if (entityMax is not null)
				{
					updateItem.RemoveEntity(entityMax);
					entityMax = null;
				}
				foreach (var label in labels)
				{
					var labelToRemove = label;
					RemoveFastLabel(ref labelToRemove);
				}
				labels.Clear();
				ScreenUpdateManager.AddChange(updateItem);
				try
				{
					SceneUpdateItem result = new SceneUpdateItem();
					HashSet<Member1DViewModel3D> visibleMembers = new HashSet<Member1DViewModel3D>();
					// When no force type is chosen or members are hidden the set stays empty; with
					// an empty set the min call yields an entity with zero points and the max call
					// returns null.
					if (ViewModel.Scene.DisplayedInternalForces != DisplayedInternalForces.None && ViewModel.Scene.Members1DVisible)
					{
						foreach (var member in ViewModel.Scene.GetMembersForResultDiagrams())
						{
							visibleMembers.Add(member);
						}
					}
					// Each of the two calls adds its own labels, so Value mode labels sections on
					// both curves.
					entityMin = this.CreateEntityForLoads(visibleMembers, min: true);
					if (entityMin is not null)
					{
						result.AddEntity(new AddEntityUpdateItem()
						{
							Entity = entityMin,
							LayerName = ViewModel.Layer.Name,
							Color = Color.Blue,
						});
					}
					entityMax = this.CreateEntityForLoads(visibleMembers, min: false);
					if (entityMax is not null)
					{
						result.AddEntity(new AddEntityUpdateItem()
						{
							Entity = entityMax,
							LayerName = ViewModel.Layer.Name,
							Color = Color.Red,
						});
					}
					ScreenUpdateManager.AddChange(result);
				}
				catch (Exception ex)
				{
					// A failure is logged and the render request below still runs.
					rendererLogger.FailedToUpdateResultsScene(nameof(Member1DInternalForcesRenderer), ex);
				}
				ScreenUpdateManager.RequestRender();
			}
		}

		private IdeaFastPointCloud? CreateEntityForLoads(IReadOnlyCollection<Member1DViewModel3D> members, bool min)
		{
			var resultClassId = ViewModel.Scene.InternalForcesGlobal?.SelectedResultClassId;
			if (ViewModel.Scene.DisplayedInternalForces == DisplayedInternalForces.None || resultClassId == null)
			{
				return null;
			}

			// Skipped when every section has a spread of at most 1e-8, since the red curve would
			// lie on the blue one.
			if (!min && !this.HasDistinctExtremes(members, resultClassId.Value))
			{
				return null;
			}

			double viewScale = ViewModel.Scene.InternalForcesScale;
			// First pass - we need to find the longest force to get the proper scale.
			double longestForce = double.NegativeInfinity;
			foreach (var member in members)
			{
				foreach (var element in member.Elements)
				{
					var forceDiagram = this.GetLoadByDisplayType(resultClassId.Value, element.InternalForces);
					if (forceDiagram is null)
					{
						continue;
					}
					foreach (var forceValue in forceDiagram.Elements)
					{
						var absForce = Math.Abs(forceValue.Force);
						if (absForce > longestForce)
						{
							longestForce = absForce;
						}
					}

				}
			}
			// The 1e-5 floor prevents dividing by zero when all forces are zero. Example: largest
			// |force| 250 gives 0.004, so a force of 250 is drawn with length InternalForcesScale.
			var diagramScale = 1.0 / Math.Max(1e-5, Math.Abs(longestForce));
			viewScale *= diagramScale;

			// Second pass - we need to create the entity
			int hashCode = 0;
			foreach (var member in members)
			{
				foreach (var element in member.Elements)
				{
					var forceDiagram = this.GetLoadByDisplayType(resultClassId.Value, element.InternalForces);
					if (forceDiagram is null)
					{
						continue;
					}

					// The offset is applied in the member's local system before ToGlobal, along
					// local y, or local z for Z-axis diagrams.
					Vector3D displayForceVector = new Vector3D(0, 1, 0);
					if (forceDiagram.Axis == LoadAxis.Z)
					{
						displayForceVector = new Vector3D(0, 0, 1);
					}

					ForceElementViewModel? minElement = null, maxElement = null, previous = null, latest = null;
					foreach (var forceValue in forceDiagram.Elements.GroupBy(x => x.SectionIndex))
					{
						ForceElementViewModel current;
						//the is the case when for a group, there are for example 4 forces at the same position with for example forces 1, 1.5, 0.2, 0.5. In case of 'min' we need 0.2 and in case of max 1.5
						if (min)
						{
							current = forceValue.OrderBy(x => x.Force).First();
						}
						else
						{
							current = forceValue.OrderByDescending(x => x.Force).First();
						}


						latest = current;
						// A minimum is only recorded once a value is below -1e-8, and a maximum
						// once one is above 1e-8, so an all-positive diagram gets no min label.
						// Example: 3, -2, -5 gives min -5 and max 3.
						if (minElement is null && current.Force < (-1e-8))
							minElement = current;
						else if (minElement is not null && minElement.Force.IsGreater(current.Force, 1e-10))
							minElement = current;

						if (maxElement is null && current.Force > 1e-8)
							maxElement = current;
						else if (maxElement is not null && maxElement.Force.IsLesser(current.Force, 1e-10))
							maxElement = current;

						// Lines style pairs consecutive points into segments. Each section adds a
						// baseline-to-tip segment, and from the second section on also a
						// previous-tip-to-current-tip segment.
						var pos = GetPositionOnElement(current.RelativePosition, element);
						var point0 = member.LCS.ToGlobal(pos, true);
						hashCode = AddPoint(hashCode, point0);
						Point3D point = member.LCS.ToGlobal(pos + displayForceVector * current.Force * viewScale, true);
						hashCode = AddPoint(hashCode, point);
						// latest is always set just above, so this effectively tests only for a
						// previous section.
						if (previous != null && latest != null)
						{
							var p3 = member.LCS.ToGlobal(GetPositionOnElement(previous.RelativePosition, element) + displayForceVector * previous.Force * viewScale, true);
							hashCode = AddPoint(hashCode, p3);
							hashCode = AddPoint(hashCode, point);
						}

						if (ViewModel.Scene.InternalForcesLabels == InternalForcesLabels.Value)
						{
							var label = AddFastLabel(current.Label ?? "", point, color: null, backgroundFillColor: this.labelBackground, visible: true, fontFamily: "Tahoma", fontSize: 8.25f, fontStyle: FontStyle.Regular, alignment: ContentAlignment.MiddleCenter);
							labels.Add(label);
						}

						// Carries this section's chosen value into the next iteration, where it is
						// used to draw the connecting segment.
						previous = latest;
					}

					// Min and max are tracked per element, so MinMax mode puts up to two labels on
					// each element rather than on each member.
					if (ViewModel.Scene.InternalForcesLabels == InternalForcesLabels.MinMax)
					{
						if (minElement is not null)
						{
							var point = member.LCS.ToGlobal(GetPositionOnElement(minElement.RelativePosition, element) + displayForceVector * minElement.Force * viewScale, true);
							var label = AddFastLabel(minElement.Label ?? "", point, color: null, backgroundFillColor: this.labelBackground, visible: true, fontFamily: "Tahoma", fontSize: 8.25f, fontStyle: FontStyle.Regular, alignment: ContentAlignment.MiddleCenter);
							labels.Add(label);
						}
						if (maxElement is not null)
						{
							var p = member.LCS.ToGlobal(GetPositionOnElement(maxElement.RelativePosition, element) + displayForceVector * maxElement.Force * viewScale, true);
							var label = AddFastLabel(maxElement.Label ?? "", p, color: null, backgroundFillColor: this.labelBackground, visible: true, fontFamily: "Tahoma", fontSize: 8.25f, fontStyle: FontStyle.Regular, alignment: ContentAlignment.MiddleCenter);
							labels.Add(label);
						}
					}
				}
			}

			// Only the prefix written in this call is copied, which drops the stale tail of
			// pointArray.
			var pos_array = new float[hashCode];
			pointArray.CopyTo(0, pos_array, 0, hashCode);
			IdeaFastPointCloud entity = new IdeaFastPointCloud(ViewModel, pos_array)
			{ DrawingStyle = devDept.Eyeshot.Entities.PointCloud.drawingStyleType.Lines };
			// Made non-selectable so clicks on the scene select model items rather than the
			// diagram.
			entity.Selectable = false;

			return entity;
		}

		private bool HasDistinctExtremes(IReadOnlyCollection<Member1DViewModel3D> members, int resultClassId)
		{
			foreach (var member in members)
			{
				foreach (var element in member.Elements)
				{
					var forceDiagram = this.GetLoadByDisplayType(resultClassId, element.InternalForces);
					if (forceDiagram is null)
					{
						continue;
					}

					foreach (var forceValue in forceDiagram.Elements.GroupBy(x => x.SectionIndex))
					{
						// One section whose values differ by more than 1e-8 is enough for the max
						// curve to be drawn.
						if ((forceValue.Max(x => x.Force) - forceValue.Min(x => x.Force)) > 1e-8)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		private int AddPoint(int pointCount, Point3D point)
		{
			// Ensure list capacity so the index [...] = assignment doesn't crash
			pointArray.EnsureCapacity(pointCount + 3);

			pointCount = AddPointElement(pointCount, point.X);
			pointCount = AddPointElement(pointCount, point.Y);
			pointCount = AddPointElement(pointCount, point.Z);
			return pointCount;
		}

		private int AddPointElement(int pointCount, double value)
		{
			// Writes are sequential from 0, so the index equals Count when appending; smaller
			// indices overwrite values from an earlier rebuild.
			if (pointArray.Count <= pointCount)
			{
				pointArray.Add((float)value);
			}
			else
			{
				pointArray[pointCount] = (float)value;
			}
			return pointCount + 1;
		}

		private InternalForceViewModel? GetLoadByDisplayType(int resultClassId, Element1DInternalForcesViewModel3D element)
		{
			// Picks the component matching the displayed force type; a missing result class or
			// None yields null, and callers then skip the element.
			return ViewModel.Scene.DisplayedInternalForces switch
			{
				DisplayedInternalForces.N => element[resultClassId]?.N,
				DisplayedInternalForces.Vy => element[resultClassId]?.Vy,
				DisplayedInternalForces.Vz => element[resultClassId]?.Vz,
				DisplayedInternalForces.Mx => element[resultClassId]?.Mx,
				DisplayedInternalForces.My => element[resultClassId]?.My,
				DisplayedInternalForces.Mz => element[resultClassId]?.Mz,
				_ => null,
			};
		}

		private static Point3D GetPositionOnElement(double relativePosition, Element1DViewModel3D element)
		{
			// Linear interpolation along the eccentric segment: 0 is the start, 1 the end, 0.25 a
			// quarter of the way.
			Vector3D dir = element.SegmentWithEccentricities.EndPoint - element.SegmentWithEccentricities.StartPoint;
			return element.SegmentWithEccentricities.StartPoint + dir * relativePosition;
		}

		public override void Cleanup()
		{
			// The timer is disposed first so no queued refresh runs after base cleanup.
			refreshTimer.Dispose();
			base.Cleanup();
		}

		/// <summary>
		/// Removes both clouds and all labels and detaches the layer-visibility and selection
		/// handlers.
		/// </summary>
		protected override void Cleanup(SceneUpdateItem updateItem)
		{
			if (entityMin is not null)
			{
				updateItem.RemoveEntity(entityMin);
			}
			if (entityMax is not null)
			{
				updateItem.RemoveEntity(entityMax);
			}
			ViewModel.Scene.LayerVisibilityChanged -= Scene_LayerVisibilityChanged;

			foreach (var label in labels)
			{
				var labelToRemove = label;
				RemoveFastLabel(ref labelToRemove);
			}
			labels.Clear();
			ViewModel.Scene.Selection.SelectionChanged -= SelectionChanged;
		}

		protected override void OnLayerVisibilityChanged(PrideZa.Common.Presentation3D.ViewModels.NotifyWithTracingBase sender, PropertyChangedEventArgsExt ext)
		{
			base.OnLayerVisibilityChanged(sender, ext);
			// Here the rebuild is immediate, not routed through the refresh timer.
			UpdateEntity();
		}

		protected override void OnHiddenChanged()
		{
		}

		protected override void UpdateLayer(string layerName)
		{
		}
	}
}
