/*
 * Base for renderers that turn a 3D view model into scene entities, block references and fast
 * labels, all placed relative to the view model's local coordinate system. The constructor queues
 * an "Init" work item. When it runs, it binds level of detail, calls the subclass's SetupBinding
 * and then CreateSceneEntities. Each added entity or reference is recorded with its relative LCS
 * and scale, and each label with its relative position, so an LCS change can re-place all of them
 * from one place. Work items pass through a nested manager that drops them once the queued cleanup
 * has set the cleaned-up flag.
 */
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using devDept.Eyeshot;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.Observing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PrideZa.Common.EyeshotRenderer.Core
{
	public abstract class RendererEyeshotBase<TViewModel> : BindToNotifyBase<TViewModel>, IRenderer3D where TViewModel : ViewModel3DBase
	{
		private readonly IBlockManager _blockManager;
		private readonly IRendererEyeshotLogger _logger;
		/// <summary>
		/// Holds each entity and block reference added through AddEntity or AddReference with its
		/// own placement, so OnTransformationChanged, UpdateScale and UpdateRelativeLCS can rebuild
		/// its full transformation.
		/// </summary>
		private readonly Dictionary<IIdeaEntity, IdeaEntityTransformation> _entities;
		/// <summary>
		/// Holds each label added through AddFastLabel with its position relative to the view
		/// model's LCS. Labels not in here are ignored by UpdateLabelPosition and are not moved on
		/// LCS changes.
		/// </summary>
		private readonly Dictionary<Label3D, FastLabelTransformation> _fastLabels;
		private readonly Color _labelBackgroundColor;
		/// <summary>
		/// Set inside the queued cleanup and read by RendererUpdateManager when a work item runs,
		/// so no item for this renderer runs after cleanup.
		/// </summary>
		private bool _cleanedUp;

		/// <summary>
		/// Only the selection, LCS, layer, layer-visibility and hidden bindings are made here. The
		/// level-of-detail binding and the subclass bindings wait for the queued "Init" item.
		/// </summary>
		protected RendererEyeshotBase(ISceneController sceneController, TViewModel viewModel, IBlockManager blockManager, IShapeManager shapeManager, IRendererEyeshotLogger logger) : base(viewModel)
		{
			_entities = new Dictionary<IIdeaEntity, IdeaEntityTransformation>();
			_fastLabels = new Dictionary<Label3D, FastLabelTransformation>();
			_labelBackgroundColor = Color.FromArgb(255, 250, 240, 230); // Linen
			UpdateManager = new RendererUpdateManager(sceneController.SceneUpdateManager, this);
			ScreenUpdateManager = sceneController.ScreenUpdateManager;
			SceneController = sceneController;
			_blockManager = blockManager;
			ShapeManager = shapeManager;
			_logger = logger;
			LabelFactory = sceneController.LabelFactory;
			// OnInit is not called directly. It is queued under this view model's id and goes
			// through the cleaned-up check like every other work item.
			UpdateManager.AddWorkItem(ViewModel.UniqueIdentifier, "Init", OnInit);
			Bind(x => x.IsSelected, OnSelected);
			Bind(x => x.LCS, OnLCSChanged);
			Bind(x => x.Layer, OnLayerChanged);
			Bind(x => x.Layer.Visible, OnLayerVisibilityChanged);
			Bind(x => x.IsHidden, OnHiddenChanged);
		}

		protected ISceneController SceneController { get; }
		public IShapeManager ShapeManager { get; }
		protected ILabel2DFactory LabelFactory { get; }
		protected RendererUpdateManager UpdateManager { get; }
		protected IScreenUpdateManager ScreenUpdateManager { get; }

		protected abstract void CreateSceneEntities(SceneUpdateItem updateItem);
		protected abstract void Cleanup(SceneUpdateItem updateItem);
		protected abstract void SetupBinding();
		protected abstract void OnHiddenChanged();
		protected abstract void UpdateLayer(string layerName);

		/// <summary>
		/// The old value is cast to a nullable LevelOfDetail, so it is logged as null when the
		/// event carries no LevelOfDetail.
		/// </summary>
		private void OnLevelOfDetailChanged(NotifyWithTracingBase sender, PropertyChangedEventArgsExt ext)
		{
			_logger.UpdatingLevelOfDetail(ViewModel.UniqueIdentifier, ext.OldValue as LevelOfDetail?, ViewModel.LevelOfDetail);
			UpdateLevelOfDetail(ViewModel.LevelOfDetail);
		}

		protected virtual void UpdateLevelOfDetail(LevelOfDetail levelOfDetail)
		{
		}

		/// <summary>
		/// Unpacks the style's colours, font and size into the full overload.
		/// </summary>
		protected Label3D AddFastLabel(string text, PrideZa.Geometry.Point3D relativePosition, LabelStyle style, bool visible = true, ContentAlignment alignment = ContentAlignment.MiddleCenter)
		{
			return AddFastLabel(text, relativePosition, style.Foreground, style.Background, visible, style.FontFamily, style.FontSize, style.FontStyle, alignment);
		}

		protected Label3D AddFastLabel(string text, PrideZa.Geometry.Point3D relativePosition, Color? color = null, Color? backgroundFillColor = null, bool visible = true, string fontFamily = "Times New Roman", double fontSize = 10.0, FontStyle fontStyle = FontStyle.Regular, ContentAlignment alignment = ContentAlignment.MiddleCenter)
		{
			// The relative point is mapped through the view model's LCS. For example, with the LCS
			// origin at (10,0,0), default axes and a relative point (1,2,0), the label lands at
			// (11,2,0).
			var position = GetTransformation(ViewModel.LCS) * relativePosition.ToEyeshot();
			var label = SceneController.Label3DManager.AddLabel(position, text, visible, color ?? Color.Black, backgroundFillColor ?? _labelBackgroundColor, fontFamily, fontSize, alignment, fontStyle);
			// Dictionary.Add throws if the same label instance is added twice.
			_fastLabels.Add(label, new FastLabelTransformation(label) { RelativePosition = relativePosition });
			_logger.AddingFastLabel(ViewModel.UniqueIdentifier, text, relativePosition, color, backgroundFillColor, visible);
			return label;
		}

		/// <summary>
		/// Returns null when the block has no entities or when any step throws; the exception is
		/// logged, not rethrown. The factory is wrapped in a lambda and handed to the block
		/// manager, which decides when to call it. Item1 of the result is the block, and Item2 is
		/// the block name given to the new reference.
		/// </summary>
		protected IdeaBlockReference? AddReference(string blockKey, Func<IEnumerable<Entity>> factory, bool applyParentColor, Color color, SceneUpdateItem updateItem, CoordinateSystem? relativeLcs, string layerName, bool selectable, bool visible = true, float lineThickness = 0.5F, double scaleX = 1, double scaleY = 1, double scaleZ = 1, Func<string, string, IdeaBlockReference>? blockReferenceFactoryMethod = null)
		{
			try
			{
				var block = _blockManager.GetBlock(blockKey, ViewModel.UniqueIdentifier, updateItem, () =>
				{
					var entities = factory().ToList();
					foreach (var entity in entities)
					{
						// Line weight always comes from the parent, and colour does only when
						// applyParentColor is set. This is why the colour and line weight set on
						// the reference below reach the block's entities.
						if (applyParentColor)
						{
							entity.ColorMethod = colorMethodType.byParent;
						}

						entity.LineWeightMethod = colorMethodType.byParent;
					}
					return entities;
				});
				// An empty block produces no reference and nothing is tracked.
				if (block.Item1.Entities.Count <= 0)
				{
					return null;
				}

				var entityTransformation = GetTransformation(ViewModel.LCS);
				relativeLcs = relativeLcs ?? CoordinateSystem.Default;
				IdeaBlockReference blockReference;
				// A caller-supplied factory takes precedence over the overridable CreateReference.
				if (blockReferenceFactoryMethod != null)
				{
					blockReference = blockReferenceFactoryMethod(blockKey, block.Item2);
				}
				else
				{
					blockReference = CreateReference(ViewModel, blockKey, block.Item2);
				}
				blockReference.Color = color;
				blockReference.ColorMethod = colorMethodType.byEntity;
				blockReference.LineWeight = lineThickness;
				blockReference.LineWeightMethod = colorMethodType.byEntity;
				blockReference.Selectable = selectable;
				blockReference.Visible = visible;
				// isInit is true, so the transformation is written straight onto the new reference
				// instead of being queued as a modification. The reference itself reaches the
				// scene through the AddBlockReference item below.
				UpdateTransformation(blockReference, true, entityTransformation, relativeLcs, scaleX, scaleY, scaleZ, updateItem);
				_logger.AddingBlockReference(ViewModel.UniqueIdentifier, blockKey, ViewModel.GetName());
				updateItem.AddBlockReference(new AddBlockReferenceUpdateItem() { Entity = blockReference, LayerName = layerName, Color = color });
				_entities.Add(blockReference, new IdeaEntityTransformation(blockReference) { RelativeLCS = relativeLcs, ScaleX = scaleX, ScaleY = scaleY, ScaleZ = scaleZ });
				return blockReference;
			}
			catch (Exception e)
			{
				_logger.ErrorDuringConstructionOfBlockReference(ViewModel.UniqueIdentifier, ViewModel.GetName(), blockKey, e);
			}
			return null;
		}

		/// <summary>
		/// Same placement and styling as AddReference, but for a ready-made entity with no block
		/// manager involved. Exceptions here are not caught.
		/// </summary>
		protected void AddEntity<T>(T entity, Color color, SceneUpdateItem updateItem, CoordinateSystem? relativeLcs, string layerName, bool selectable, bool visible = true, float lineThickness = 0.5F, double scaleX = 1, double scaleY = 1, double scaleZ = 1) where T : Entity, IIdeaEntity
		{
			var entityTransformation = GetTransformation(ViewModel.LCS);
			relativeLcs = relativeLcs ?? CoordinateSystem.Default;
			entity.Color = color;
			entity.ColorMethod = colorMethodType.byEntity;
			entity.LineWeight = lineThickness;
			entity.LineWeightMethod = colorMethodType.byEntity;
			entity.Selectable = selectable;
			entity.Visible = visible;
			UpdateTransformation(entity, true, entityTransformation, relativeLcs, scaleX, scaleY, scaleZ, updateItem);
			_logger.AddingEntity(ViewModel.UniqueIdentifier, ViewModel.GetName());
			updateItem.AddEntity(new AddEntityUpdateItem() { Entity = entity, LayerName = layerName, Color = color });
			_entities.Add(entity, new IdeaEntityTransformation(entity) { RelativeLCS = relativeLcs, ScaleX = scaleX, ScaleY = scaleY, ScaleZ = scaleZ });
		}

		/// <summary>
		/// Takes the reference by ref so the caller's field is set to null. A null reference does
		/// nothing. The view model is also released as a user of the block's original key.
		/// </summary>
		protected void RemoveReference<T>(ref T? reference, SceneUpdateItem updateItem) where T : IdeaBlockReference
		{
			if (reference is not null)
			{
				updateItem.RemoveBlockReference(reference);
				_logger.RemovingBlockReference(ViewModel.UniqueIdentifier, reference.BlockName);
				_blockManager.RemoveBlockUser(reference.OriginalKey, ViewModel.UniqueIdentifier);
				_entities.Remove(reference);
				reference = null;
			}
		}

		/// <summary>
		/// The removal runs later as a work item. The key is looked up only at that time, so if the
		/// entry is already gone, nothing happens.
		/// </summary>
		protected void ScheduleRemoval<TKey, TReference>(IDictionary<TKey, TReference> tracked, TKey key, string uniqueActionName) where TReference : IdeaBlockReference
		{
			UpdateManager.AddWorkItem(ViewModel.UniqueIdentifier, uniqueActionName, RemoveReference);
			void RemoveReference(SceneUpdateItem updateItem)
			{
				if (tracked.Remove(key, out var reference))
				{
					// "this." is needed because the local function shadows the method name.
					this.RemoveReference(ref reference, updateItem);
				}
			}
		}

		/// <summary>
		/// Clears the caller's field through ref. A null label does nothing.
		/// </summary>
		protected void RemoveFastLabel(ref Label3D? label)
		{
			if (label is not null)
			{
				_logger.RemovingFastLabel(ViewModel.UniqueIdentifier, label.Text);
				_fastLabels.Remove(label);
				SceneController.Label3DManager.RemoveLabel(label);
				label = null;
			}
		}

		/// <summary>
		/// The axes are normalised so that the lengths of the LCS axes never scale the geometry.
		/// For example, an X axis of (2,0,0) is used as (1,0,0); only the explicit scale factors
		/// stretch entities.
		/// </summary>
		protected Transformation GetTransformation(CoordinateSystem lcs)
		{
			var xAxis = lcs.AxisX.Normalize;
			var yAxis = lcs.AxisY.Normalize;
			var zAxis = lcs.AxisZ.Normalize;
			return new Transformation(lcs.Origin.ToEyeshot(), xAxis.ToEyeshot(), yAxis.ToEyeshot(), zAxis.ToEyeshot());
		}

		/// <summary>
		/// Calls the action for Low, then Medium, then High.
		/// </summary>
		protected void ExecuteForEachLevelOfDetail(Action<LevelOfDetail> action)
		{
			action(LevelOfDetail.Low);
			action(LevelOfDetail.Medium);
			action(LevelOfDetail.High);
		}

		/// <summary>
		/// The selection is copied only when the view model has a LOD object.
		/// </summary>
		private void OnSelected()
		{
			if (ViewModel.LOD != null)
			{
				ViewModel.LOD.IsSelected = ViewModel.IsSelected;
			}
		}

		protected virtual void OnLayerChanged(NotifyWithTracingBase sender, PropertyChangedEventArgsExt e)
		{
			_logger.LayerChanged(ViewModel.UniqueIdentifier, (e.OldValue as LayerViewModel3D)?.Name, ViewModel.Layer.Name);
			UpdateLayer(ViewModel.Layer.Name);
		}

		protected virtual void OnLayerVisibilityChanged(NotifyWithTracingBase sender, PropertyChangedEventArgsExt ext)
		{
		}

		/// <summary>
		/// All tracked entities share one update item, which goes to the screen update manager in a
		/// single change. Labels are moved directly, since their position is set on the label
		/// itself.
		/// </summary>
		protected virtual void OnTransformationChanged(Transformation entityTransformation, bool isInit)
		{
			var updateItem = new SceneUpdateItem();
			foreach (var item in _entities)
			{
				var transformation = item.Value;
				UpdateTransformation(transformation.Entity, isInit, entityTransformation, transformation.RelativeLCS, transformation.ScaleX, transformation.ScaleY, transformation.ScaleZ, updateItem);
			}
			foreach (var item in _fastLabels)
			{
				var transformation = item.Value;
				var position = entityTransformation * transformation.RelativePosition.ToEyeshot();
				transformation.Label.Position = position;
			}
			ScreenUpdateManager.AddChange(updateItem);
		}

		/// <summary>
		/// Changing text needs no scene change, only a render request.
		/// </summary>
		protected void UpdateLabelText(Label3D? label, string text)
		{
			if (label is not null)
			{
				_logger.UpdatingLabelText(ViewModel.UniqueIdentifier, label.Text, text);
				label.Text = text;
				ScreenUpdateManager.RequestRender();
			}
		}

		/// <summary>
		/// The new relative position is stored before it is mapped, so a later LCS change keeps the
		/// label at this offset.
		/// </summary>
		protected void UpdateLabelPosition(Label3D? label, PrideZa.Geometry.Point3D relativePosition)
		{
			if (label is not null && _fastLabels.TryGetValue(label, out var transformation))
			{
				var entityTransformation = GetTransformation(ViewModel.LCS);
				transformation.RelativePosition = relativePosition;
				var position = entityTransformation * transformation.RelativePosition.ToEyeshot();
				_logger.UpdatingLabelPosition(ViewModel.UniqueIdentifier, label.Text, transformation.Label.Position, position);
				transformation.Label.Position = position;
				ScreenUpdateManager.RequestRender();
			}
		}

		/// <summary>
		/// All three scale factors are replaced together, and the stored relative LCS is reused.
		/// </summary>
		protected void UpdateScale(IdeaBlockReference? reference, bool isInit, double scaleX, double scaleY, double scaleZ)
		{
			if (reference is not null && _entities.TryGetValue(reference, out var transformation))
			{
				var entityTransformation = GetTransformation(ViewModel.LCS);
				transformation.ScaleX = scaleX;
				transformation.ScaleY = scaleY;
				transformation.ScaleZ = scaleZ;
				var updateItem = new SceneUpdateItem();
				UpdateTransformation(transformation.Entity, isInit, entityTransformation, transformation.RelativeLCS, transformation.ScaleX, transformation.ScaleY, transformation.ScaleZ, updateItem);
				ScreenUpdateManager.AddChange(updateItem);
			}
		}

		/// <summary>
		/// The layer is set on the reference only. The tracked placement is unchanged.
		/// </summary>
		protected void UpdateReferenceLayer(BlockReference? reference, string layerName)
		{
			if (reference is not null)
			{
				reference.LayerName = layerName;
				ScreenUpdateManager.RequestRender();
			}
		}

		/// <summary>
		/// Replaces only the relative LCS; the stored scale factors are reused.
		/// </summary>
		protected void UpdateRelativeLCS(IdeaBlockReference? reference, bool isInit, CoordinateSystem relativeLcs)
		{
			if (reference is not null && _entities.TryGetValue(reference, out var transformation))
			{
				var entityTransformation = GetTransformation(ViewModel.LCS);
				transformation.RelativeLCS = relativeLcs;
				var updateItem = new SceneUpdateItem();
				UpdateTransformation(transformation.Entity, isInit, entityTransformation, transformation.RelativeLCS, transformation.ScaleX, transformation.ScaleY, transformation.ScaleZ, updateItem);
				ScreenUpdateManager.AddChange(updateItem);
			}
		}

		/// <summary>
		/// Only the reference's own colour is set, which the block's entities follow when they were
		/// built with applyParentColor.
		/// </summary>
		protected void UpdateReferenceColor(IdeaBlockReference? reference, Color color)
		{
			if (reference is not null)
			{
				_logger.UpdatingEntityColor(ViewModel.UniqueIdentifier, reference.BlockName, reference.Color, color);
				reference.Color = color;
				ScreenUpdateManager.RequestRender();
			}
		}

		protected void UpdateReferenceLineWeight(BlockReference? reference, float lineWeight)
		{
			if (reference is not null)
			{
				_logger.UpdatingEntityLineWeight(ViewModel.UniqueIdentifier, reference.BlockName, reference.LineWeight, lineWeight);
				reference.LineWeight = lineWeight;
				ScreenUpdateManager.RequestRender();
			}
		}

		/// <summary>
		/// The composition applies the scaling first in local axes, then the relative placement,
		/// then the view model's LCS. For example, with scale (2,1,1), a relative origin of (0,0,5)
		/// and an LCS origin of (10,0,0), all with default axes, the local point (1,0,0) becomes
		/// (2,0,0), then (2,0,5), then (12,0,5).
		/// </summary>
		private void UpdateTransformation(IIdeaEntity entity, bool isInit, Transformation entityTransformation, CoordinateSystem relativeLcs, double scaleX, double scaleY, double scaleZ, SceneUpdateItem updateItem)
		{
			var scaling = new Scaling(scaleX, scaleY, scaleZ);
			var xAxis = relativeLcs.AxisX.Normalize;
			var yAxis = relativeLcs.AxisY.Normalize;
			var zAxis = relativeLcs.AxisZ.Normalize;
			var relativeTransformation = new Transformation(relativeLcs.Origin.ToEyeshot(), xAxis.ToEyeshot(), yAxis.ToEyeshot(), zAxis.ToEyeshot());
			var transformation = entityTransformation * relativeTransformation * scaling;
			_logger.UpdatingEntityTransformation(ViewModel.UniqueIdentifier, entity.ViewModel.GetName(), entity.Transformation, transformation);
			// On init the entity is not yet in the scene, so its transformation is written
			// directly. Otherwise the change is queued on the update item.
			if (isInit)
			{
				entity.Transformation = transformation;
			}
			else
			{
				updateItem.ModifyEntity(entity, transformation);
			}
		}

		/// <summary>
		/// If currentLod is among refsLods, visibility follows assumedVisibility, still subject to
		/// the hidden and layer checks. Otherwise the reference is forced hidden. For example, with
		/// refsLods {Low, Medium} and current High, it is hidden.
		/// </summary>
		protected void UpdateReferenceVisibilityBasedOnLod(IdeaBlockReference? reference, LevelOfDetail currentLod, bool assumedVisibility, params LevelOfDetail[] refsLods)
		{
			if (reference is not null)
			{
				for (var i = 0; i < refsLods.Length; i++)
				{
					if (refsLods[i] == currentLod)
					{
						_logger.UpdatingBlockReferenceVisibilityBaseOnLod(ViewModel.UniqueIdentifier, reference.BlockName, reference.Visible, currentLod, true);
						UpdateReferenceVisibility(reference, assumedVisibility);
						return;
					}
				}
				_logger.UpdatingBlockReferenceVisibilityBaseOnLod(ViewModel.UniqueIdentifier, reference.BlockName, reference.Visible, currentLod, false);
				reference.Visible = false;
				ScreenUpdateManager.RequestRender();
			}
		}

		protected void UpdateReferenceVisibility(IdeaBlockReference? reference, bool visible)
		{
			if (reference is not null)
			{
				// Visible only if requested, the view model is not hidden and its layer is
				// visible. A render is requested only when the value actually changes.
				var v = visible && !ViewModel.IsHidden && ViewModel.Layer.Visible;
				if (reference.Visible != v)
				{
					_logger.UpdatingBlockReferenceVisibility(ViewModel.UniqueIdentifier, reference.BlockName, reference.Visible, v);
					reference.Visible = v;
					ScreenUpdateManager.RequestRender();
				}
			}
		}

		/// <summary>
		/// Re-places every tracked entity and label with isInit false, so the entity changes go
		/// through an update item.
		/// </summary>
		private void OnLCSChanged(NotifyWithTracingBase sender, PropertyChangedEventArgsExt ext)
		{
			var entityTransformation = GetTransformation(ViewModel.LCS);
			OnTransformationChanged(entityTransformation, false);
		}

		/// <summary>
		/// Subclasses can override this to return a derived reference type. AddReference uses it
		/// only when no factory method is passed.
		/// </summary>
		protected virtual IdeaBlockReference CreateReference(ViewModel3DBase viewModel, string originalKey, string blockName)
		{
			return new IdeaBlockReference(originalKey, viewModel, blockName);
		}

		/// <summary>
		/// Cleanup is queued rather than run directly. The flag is set first, so any later work
		/// item for this renderer is skipped. The subclass cleanup runs before the base cleanup.
		/// </summary>
		public override void Cleanup()
		{
			UpdateManager.AddWorkItem(ViewModel.UniqueIdentifier, "Cleanup", Cleanup);
			void Cleanup(SceneUpdateItem? updateItem)
			{
				_cleanedUp = true;
				_logger.CleaningUpRenderer(ViewModel.UniqueIdentifier);
				// "this." resolves to the abstract overload that takes an update item, not the
				// local function.
				this.Cleanup(updateItem);
				base.Cleanup();
			}
		}

		/// <summary>
		/// Wraps each action so the cleaned-up flag is checked when the item runs, not when it is
		/// queued.
		/// </summary>
		protected sealed class RendererUpdateManager
		{
			private readonly ISceneUpdateManager _sceneUpdateManager;
			private readonly RendererEyeshotBase<TViewModel> _renderer;

			internal RendererUpdateManager(ISceneUpdateManager sceneUpdateManager, RendererEyeshotBase<TViewModel> renderer)
			{
				_sceneUpdateManager = sceneUpdateManager;
				_renderer = renderer;
			}

			public void AddWorkItem(Guid viewModelId, string uniqueActionName, Action<SceneUpdateItem?> actionItem)
			{
				_sceneUpdateManager.AddWorkItem(viewModelId, uniqueActionName, ActionItem);
				void ActionItem(SceneUpdateItem updateItem)
				{
					if (!_renderer._cleanedUp)
					{
						actionItem(updateItem);
					}
				}
			}
		}

		/// <summary>
		/// Order matters: the level-of-detail binding is made, then the subclass bindings, then the
		/// scene entities are created with the same update item.
		/// </summary>
		private void OnInit(SceneUpdateItem updateItem)
		{
			_logger.ConfiguringBindingForViewModel(ViewModel.UniqueIdentifier);
			Bind(x => x.LevelOfDetail, OnLevelOfDetailChanged);
			SetupBinding();
			CreateSceneEntities(updateItem);
		}

		/// <summary>
		/// A new entry has the default relative LCS and a scale of 1 on each axis until the adding
		/// method overwrites them.
		/// </summary>
		private class IdeaEntityTransformation
		{
			public IdeaEntityTransformation(IIdeaEntity entity)
			{
				Entity = entity;
				RelativeLCS = CoordinateSystem.Default;
			}

			public IIdeaEntity Entity { get; }
			public CoordinateSystem RelativeLCS { get; set; }

			public double ScaleX { get; set; } = 1;
			public double ScaleY { get; set; } = 1;
			public double ScaleZ { get; set; } = 1;
		}

		/// <summary>
		/// Pairs a label with its offset in the view model's LCS. The offset starts at the origin
		/// until AddFastLabel sets it.
		/// </summary>
		private class FastLabelTransformation
		{
			public FastLabelTransformation(Label3D label)
			{
				Label = label;
				RelativePosition = new PrideZa.Geometry.Point3D(0, 0, 0);
			}

			public Label3D Label { get; }
			public PrideZa.Geometry.Point3D RelativePosition { get; set; }
		}
	}
}
