/*
 * Presents a WinForms render control over a D3D11 engine through the IViewport interface, turning
 * caller-made entities, labels, blocks and scenes into scene instances. Adding, removing or
 * changing anything only updates bookkeeping maps and pending sets, then posts one Commit to the
 * UI thread once the window handle exists. Commit builds meshes and instances for the pending
 * items, queues removals, updates and additions into one scene transaction, and only after it
 * commits writes the new handles back into each placement. Picking and fitting methods commit
 * first, then translate engine pick ids back into indices of the entity list. Block references
 * draw the shared meshes of a named block, and a per-name reference count keeps an in-use block
 * from being removed.
 */
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;

using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.Geometry3D;
using CI.Services.Common.Setup;

using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Adapter.Legacy.Entities;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.D3D11;
using PrideZa.Common.Renderer.WinForms;

using CameraProjection = PrideZa.Common.Renderer.Core.CameraProjection;
using Matrix44 = PrideZa.Geometry.Matrix44;
using Point = System.Drawing.Point;
using Point3D = PrideZa.Geometry.Point3D;
using View = PrideZa.Common.Renderer.Core.View;

namespace PrideZa.Common.Renderer.Adapter.Legacy;

/// <summary>
/// Most IViewport members are implemented explicitly; those in the Unused region throw, and the
/// rest map onto the engine's view, camera and scene.
/// </summary>
internal sealed class LegacyViewport : RenderControl, IViewport
{
	// Block definitions by name, the blocks changed since the last commit, and how many placed references use each.
	private readonly Dictionary<string, ShownBlock> _blocks = new();
	private readonly HashSet<string> _changedBlocks = new();
	/// <summary>
	/// A name has an entry only while its count is above zero, so ContainsKey alone means the block
	/// is still referenced.
	/// </summary>
	private readonly Dictionary<string, int> _referencesByBlock = new();

	/// <summary>
	/// Scenes registered through Add(IScene3D), each at most once; RefreshScene walks them in
	/// registration order.
	/// </summary>
	private readonly List<IScene3D> _scenes = new();

	// What the caller added, in order; entity indices are into this list.
	private readonly List<RendererEntity> _entities = new();

	// Each placed entity's bookkeeping, the entity behind each pick id, and each placed label's bookkeeping.
	private readonly Dictionary<RendererEntity, Placement> _placed = new(ReferenceEqualityComparer.Instance);
	/// <summary>
	/// Pick ids start at 1 and are never reused, so id 0, which non-selectable instances get, is
	/// never a key here.
	/// </summary>
	private readonly Dictionary<uint, RendererEntity> _byPickId = new();
	private readonly Dictionary<LabelEntity, LabelPlacement> _labels = new(ReferenceEqualityComparer.Instance);

	// What changed or was removed since the last commit.
	private readonly HashSet<RendererEntity> _changed = new(ReferenceEqualityComparer.Instance);
	private readonly HashSet<LabelEntity> _changedLabels = new(ReferenceEqualityComparer.Instance);
	/// <summary>
	/// Placements whose scene handles and block parts must leave the scene on the next commit; a
	/// companion's placement is queued as its own entry.
	/// </summary>
	private readonly List<Placement> _removed = new();
	private readonly List<LabelPlacement> _removedLabels = new();

	/// <summary>
	/// Label layers whose labels are visible; SetLcsLables adds or removes the beam LCS label
	/// layer.
	/// </summary>
	private readonly HashSet<LabelLayer> _shownLabelLayers = new() { LabelLayer.SimpleLabels, LabelLayer.CharactersSwitch };

	private readonly D3D11Engine _engine;
	private readonly AntiAliasing _antiAliasing;
	private readonly ILegacyViewportLogger _logger;
	private readonly EntityListView _entityList;
	private readonly EyeshotSettings _settings = new();

	/// <summary>
	/// Highlighting wins over selection in ColorOf, so a highlighted and selected entity is drawn
	/// in this colour.
	/// </summary>
	private static readonly System.Windows.Media.Color HighlightColor = System.Windows.Media.Color.FromRgb(255, 0, 0);
	/// <summary>
	/// Default selection colour and the view cube's highlight colour.
	/// </summary>
	private static readonly Color Orange = Color.FromArgb(255, 239, 109, 33);
	/// <summary>
	/// PickAt blocks the UI thread at most this long waiting for the engine's answer.
	/// </summary>
	private static readonly TimeSpan PickTimeout = TimeSpan.FromSeconds(1);
	private const float PickRadiusPixels = 8f;

	/// <summary>
	/// Starts at 1 so that 0 can stand for an instance that is not pickable.
	/// </summary>
	private uint _nextPickId = 1;
	/// <summary>
	/// True from PostCommit until Commit runs, so any number of changes in between queue only one
	/// commit.
	/// </summary>
	private bool _commitPosted;
	/// <summary>
	/// Read by IsLayerShown; while false, entities on the beam LCS layer are hidden.
	/// </summary>
	private bool _lcsShown;
	/// <summary>
	/// Last reported mouse position, used to tell a real move from a repeated one.
	/// </summary>
	private Point? _lastMouse;
	private ViewType _typeOfView;
	private ViewActionMode _actionMode;
	private ViewportState _viewState;
	/// <summary>
	/// Applied through ColorOf to selected entities on their next staging.
	/// </summary>
	private Color _selectionColor = Orange;

	public event MouseEventHandler OnViewportMouseClick;
	public event MouseEventHandler OnViewportMouseMove;
	public event MouseEventHandler OnViewportMouseUp;
	public event MouseEventHandler OnViewportMouseDown;
	public event KeyEventHandler OnViewportKeyDown;
	public event KeyEventHandler OnViewportKeyUp;
	public event MouseEventHandler OnMouseIdle;

	event EventHandler<ViewportSelectionChangedEventArg> IViewport.OnViewportSelectionChanged
	{
		add { }
		remove { }
	}

	/// <summary>
	/// Builds a fresh scene and camera for this control, keeps the engine for mesh building, text
	/// shaping and picking, then sets the starting view direction and the pan drag mode.
	/// </summary>
	public LegacyViewport(D3D11Engine engine, AntiAliasing antiAliasing, bool plain, ILegacyViewportLogger logger)
		// A plain client views along Model, an isometric one along Reserved3.
		: base(engine, new View(new Scene(),
			new Camera(new CameraState(new Geometry.Point3D(0, 0, 0), 20f, 0f, 0f, MathF.PI / 4f, plain
				? CameraProjection.Parallel
				: CameraProjection.Isometric))){
			// CornerAxes of 1.5 × 24 = 36 is the same size ShowCoordinateSymbol restores.
			Outlines = true,
			ViewCube = ViewOverlays.Cube,
			ViewCubeHighlightColor = ColorVectors.Of(Orange),
			CornerAxes = 1.5f * 24f,
		})
	{
		_engine = engine;
		_antiAliasing = antiAliasing;
		_logger = logger;
		// The entity list view is given the same live list this control fills, with IsSelectable
		// as its test.
		_entityList = new EntityListView(_entities, IsSelectable);

		// Model is not listed in DirectionOf, so a plain client looks along the default (1, -1,
		// 1).
		LookFrom(plain ? ViewType.Model : ViewType.Reserved3);
		Use(ViewActionMode.Pan);
	}

	CI.GraphicModel.CameraProjection IViewport.CameraProjectionType
	{
		// Any projection other than Parallel is reported as Isometric.
		get => View.Camera.State.Projection != CameraProjection.Parallel ? CI.GraphicModel.CameraProjection.Isometric : CI.GraphicModel.CameraProjection.Parallel;
		set
		{
			// A copy of the camera state with only the projection changed is handed to the camera.
			View.Camera.Set(View.Camera.State with
			{
				Projection = value == CI.GraphicModel.CameraProjection.Parallel ? CameraProjection.Parallel : CameraProjection.Isometric,
			});

			// ZoomFit commits pending changes before refitting, so the new projection frames the
			// current scene.
			ZoomFit();
		}
	}

	double IViewport.CameraDistance
	{
		get => View.Camera.State.Distance;
		// The double distance is narrowed to float for the camera state.
		set => View.Camera.Set(View.Camera.State with { Distance = (float)value });
	}

	/// <summary>
	/// Counts every placed entity, hidden ones included.
	/// </summary>
	int IViewport.EntityCount => _entities.Count;
	IEntityList IViewport.Entities => _entityList;

	ViewType IViewport.TypeOfView
	{
		get => _typeOfView;
		// LookFrom both records the view type and turns the camera.
		set => LookFrom(value);
	}

	ViewActionMode IViewport.ViewActionMode
	{
		get => _actionMode;
		// Use throws NotSupportedException for modes outside its switch, and then the stored mode
		// stays as it was.
		set => Use(value);
	}

	ViewportState IViewport.ViewState
	{
		get => _viewState;
		set => _viewState = value;
	}

	bool IViewport.ValidLicense => true;

	Color IViewport.SelectionColor
	{
		get => _selectionColor;
		set
		{
			_selectionColor = value;
			// Selected entities are re-staged so their instances pick up the new colour on the
			// next commit.
			MarkChanged(_entities.Where(e => e.Selected));
		}
	}

	bool IViewport.EnableAntiAliasing
	{
		// Anti-aliasing state lives in the shared AntiAliasing object, not in this control.
		get => _antiAliasing.On;
		set => _antiAliasing.On = value;
	}
	
	AntialiasingSamplesNumberType IViewport.FSAASamples
	{
		get => _antiAliasing.Samples;
		set => _antiAliasing.Samples = value;
	}

	bool IViewport.AskForFSAA
	{
		get => _settings.AskForFsaa;
		set => _settings.AskForFsaa = value;
	}

	bool IViewport.AskForHWAcceleration
	{
		get => _settings.AskForHardware;
		set => _settings.AskForHardware = value;
	}

	bool IViewport.ForceHardwareAcceleration
	{
		get => _settings.ForceHardware;
		set => _settings.ForceHardware = value;
	}

	bool IViewport.ShadowVisible
	{
		get => _settings.Shadow;
		set => _settings.Shadow = value;
	}

	string IViewport.BottomOverlayText
	{
		get => _settings.BottomOverlayText;
		set => _settings.BottomOverlayText = value;
	}

	string IViewport.CursorScreenTip
	{
		get => _settings.CursorScreenTip;
		set => _settings.CursorScreenTip = value;
	}

	event EventHandler IViewport.HandleCreated
	{
		// Forwards subscriptions to the control's own HandleCreated event.
		add => base.HandleCreated += value;
		remove => base.HandleCreated -= value;
	}

	bool IViewport.IsHandleCreated => base.IsHandleCreated;

	Size IViewport.Size => base.Size;

	bool IViewport.Focus() => base.Focus();

	/// <summary>
	/// Own throws InvalidOperationException for a block that is not a BlockEntity; a block with the
	/// same name is replaced.
	/// </summary>
	void IViewport.AddBlock(IBlock block) => Add(Own(block));

	bool IViewport.ContainsBlock(string blockName) => _blocks.ContainsKey(blockName);

	/// <summary>
	/// The result of RemoveBlock is dropped here, so a still-referenced block silently stays.
	/// </summary>
	void IViewport.RemoveBlock(IBlock block) => RemoveBlock(block.Name);

	/// <summary>
	/// False when the name is unknown or any placed reference still uses the block.
	/// </summary>
	bool IViewport.TryRemoveBlock(string blockName) => RemoveBlock(blockName);

	void IViewport.RemoveAllBlocks() => RemoveAllBlocks();

	public void SetRenderer(RendererType renderer)
	{
		// Always D3D11 here.
	}

	public void HideBorder()
	{}

	public void HideOriginSymbol()
	{}

	/// <summary>
	/// A zero size hides the corner axes; ShowCoordinateSymbol puts back 36.
	/// </summary>
	public void HideCoordinateSymbol() => View.CornerAxes = 0f;
	public void ShowCoordinateSymbol() => View.CornerAxes = 1.5f * 24f;

	public void Add(IScene3D scene)
	{
		// A scene already registered is not added a second time.
		if (!_scenes.Contains(scene))
			_scenes.Add(scene);
	}

	/// <summary>
	/// For each scene in turn: drop the entities it reports as removable, let it clear its own
	/// removal list, add its new entities only if it is visible, then let it draw. All of this only
	/// updates bookkeeping; the scene is changed at the next commit.
	/// </summary>
	public void RefreshScene()
	{
		// A copy of the scene list is walked, so changes to the list during the loop cannot break
		// the enumeration.
		foreach (var scene in _scenes.ToArray())
		{
			foreach (var entity in scene.GetRemovableEntity())
				Remove(entity);

			scene.RemoveEntities();

			if (scene.Visible)
			{
				foreach (var (entity, _) in scene.GetNewEntityWithLayer())
					Add(entity);
			}

			scene.DrawEntities();
		}
	}

	/// <summary>
	/// Unknown scenes are ignored; the scene stays registered, so ShowScene can bring its entities
	/// back.
	/// </summary>
	public void HideScene(IScene3D scene)
	{
		if (!_scenes.Contains(scene))
			return;
		
		foreach (var (entity, _) in scene.GetEntity())
			Remove(entity);
	}

	/// <summary>
	/// Unlike HideScene, this does not require the scene to be registered.
	/// </summary>
	public void ShowScene(IScene3D scene)
	{
		foreach (var (entity, _) in scene.GetEntity())
			Add(entity);
	}

	/// <summary>
	/// Release is used instead of Unplace while walking the entity list, because Unplace would
	/// remove items from the list being enumerated; the list is cleared in one step afterwards.
	/// </summary>
	public void Clear()
	{
		foreach (var entity in _entities)
			Release(entity);

		_entities.Clear();

		// A copy of the keys is walked because Unplace removes each label from the map.
		foreach (var label in _labels.Keys.ToArray())
			Unplace(label);

		// Release has already dropped every reference count to zero, so every block can be removed
		// here.
		RemoveAllBlocks();
	}

	public void Add(IJigEntity? jigEntity)
	{
		// A null jig entity is ignored; anything not made as a RendererEntity throws in Own.
		if (jigEntity is not null)
			Place(Own(jigEntity));
	}

	public void AddEntity(IEntity entity) => Place(Own(entity));

	/// <summary>
	/// Entities are removed before blocks so that references held by this draw entity no longer
	/// count against its blocks; labels come last.
	/// </summary>
	public void Remove(IDrawEntity? drawEntity)
	{
		if (drawEntity is null)
			return;

		foreach (var entity in drawEntity.Entities)
			Remove(entity);

		foreach (var block in drawEntity.Blocks)
			RemoveBlock(block.Name);

		foreach (var label in drawEntity.Labels)
			Unplace(Own(label));
	}

	public void Remove(IEntity entity)
	{
		// Unplace does nothing for an entity that was never placed.
		if (entity is not null)
			Unplace(Own(entity));
	}

	public void Remove(IJigEntity? jigEntity)
	{
		if (jigEntity is not null)
			Unplace(Own(jigEntity));
	}

	/// <summary>
	/// Switches the beam LCS layer for both entities and labels, then marks every entity and label
	/// on that layer so its visibility is recomputed at the next commit.
	/// </summary>
	public void SetLcsLables(bool displayBeamLcsLabels)
	{
		_lcsShown = displayBeamLcsLabels;

		if (displayBeamLcsLabels)
			_shownLabelLayers.Add(LabelLayer.BeamlLcsLabels);
		else
			_shownLabelLayers.Remove(LabelLayer.BeamlLcsLabels);

		MarkChanged(_entities.Where(e => e.Layer == LayerType.BeamlLcs));
		MarkChanged(_labels.Keys.Where(l => l.Layer == LabelLayer.BeamlLcsLabels));
	}

	public void EntityRegeneration() => Commit();

	void IViewport.Invalidate()
	{
		// Commits pending changes before asking the control to repaint, so the repaint shows them.
		Commit();
		Invalidate();
	}

	void IViewport.Refresh()
	{
		Commit();
		Refresh();
	}

	/// <summary>
	/// The index across what the caller added.
	/// </summary>
	public IEntity? GetEntity(int index) => index >= 0 && index < _entities.Count ? _entities[index] : null;

	/// <summary>
	/// Null when there is no entity at that index or its EntityData is not an IDrawEntity.
	/// </summary>
	public IDrawEntity? GetDrawEntity(int entityIndex) => GetEntity(entityIndex)?.EntityData as IDrawEntity;

	/// <summary>
	/// Several indices can share one draw entity; each is kept once, in order of first appearance.
	/// For example, indices [3, 5, 3] where 3 and 5 belong to the same draw entity give a single
	/// item.
	/// </summary>
	public List<IDrawEntity> GetAllDrawEntity(int[] entityIndex)
	{
		var found = new List<IDrawEntity>();

		foreach (var index in entityIndex)
		{
			var draw = GetDrawEntity(index);

			if (draw is not null && !found.Contains(draw))
				found.Add(draw);
		}

		return found;
	}

	/// <summary>
	/// Under the cursor, in the order the engine reports the hits.
	/// </summary>
	public int[] GetAllEntitiesUnderMouseCursor(System.Windows.Point mousePos)
	{
		// Unknown pick ids give -1 and are dropped; an entity and its companion share a pick id,
		// so hits on both collapse into one index.
		return PickAt(mousePos).Select(hit => IndexOf(hit.PickId)).Where(i => i >= 0).Distinct().ToArray();
	}

	public int GetEntityUnderMouseCursor(System.Windows.Point mousePos)
	{
		// The first hit in engine order, or -1 when nothing is under the cursor.
		return GetAllEntitiesUnderMouseCursor(mousePos).DefaultIfEmpty(-1).First();
	}

	/// <summary>
	/// The rectangle is centred on the cursor: at (100, 50) with width 10 and height 6 it spans
	/// (95, 47) to (105, 53). Integer halving means an odd width of 11 still subtracts 5.
	/// </summary>
	public int[] GetAllCrossingEntities(System.Windows.Point mousePos, int width, int height)
	{
		Commit();

		var topLeft = new Vector2((int)mousePos.X - width / 2, (int)mousePos.Y - height / 2);
		// PickRectangle returns pick ids; they are mapped to indices, unknown ones dropped, and
		// the result sorted ascending.
		return View.PickRectangle(topLeft, topLeft + new Vector2(width, height), RectangleMode.Touched).Select(IndexOf).Where(i => i >= 0).Order().ToArray();
	}

	public void ZoomFit()
	{
		Commit();
		View.ZoomFit();
	}

	/// <summary>
	/// All entities or only selected ones.
	/// </summary>
	public void ZoomFit(IList<IEntity> entList, bool selectedOnly)
	{
		// Meshes are built here straight from each entity rather than taken from placements, so
		// entities in the list need not have been committed or placed.
		var bounds = WorldBounds.Empty;

		foreach (var entity in entList.OfType<RendererEntity>().Where(e => IsShown(e) && (!selectedOnly || e.Selected)))
		{
			// A block reference counts the shown parts of its block.
			if (entity is BlockReferenceEntity reference)
			{
				bounds = bounds.Union(BoundsOf(reference));
				continue;
			}

			// The companion mesh, when there is one, is measured with the entity itself.
			foreach (var drawn in new[] { entity, entity.Companion }.Where(e => e is not null).Cast<RendererEntity>())
			{
				var mesh = drawn.BuildMesh(_engine, out var at);

				bounds = bounds.Union(WorldBounds.Of(mesh.Bounds, Matrix44.Translation(at.X, at.Y, at.Z)));
			}
		}

		// With nothing shown in the list, the bounds stay empty and the camera is left as it was.
		if (!bounds.IsEmpty)
			View.Camera.FitToBounds(bounds, View.PixelSize);
	}

	protected override void OnHandleCreated(EventArgs e)
	{
		base.OnHandleCreated(e);
		// PostCommit does nothing before a handle exists, so everything added earlier is drawn by
		// this commit.
		Commit();
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		base.OnMouseDown(e);

		// Presses on the view cube are left to the base control and not reported to subscribers.
		if (!OnViewCube(e.Location))
			OnViewportMouseDown?.Invoke(this, e);
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		base.OnMouseMove(e);

		// A move event at the same position as the last one is reported as idle instead of as a
		// move.
		if (_lastMouse == e.Location)
		{
			OnMouseIdle?.Invoke(this, e);
			return;
		}

		_lastMouse = e.Location;

		if (!OnViewCube(e.Location))
			OnViewportMouseMove?.Invoke(this, e);
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);
		// Mouse up is always reported, even over the view cube.
		OnViewportMouseUp?.Invoke(this, e);
	}

	private bool OnViewCube(Point at) => View.ViewCube.Contains(new Vector2(at.X, at.Y), View.PixelSize, View.DpiScale);

	protected override void OnMouseClick(MouseEventArgs e)
	{
		base.OnMouseClick(e);
		OnViewportMouseClick?.Invoke(this, e);
	}

	protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
	{
		// Subscribers see the key first; setting Handled keeps the base control from acting on it.
		OnViewportKeyDown?.Invoke(this, e);

		if (!e.Handled)
			base.OnKeyDown(e);
	}

	protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
	{
		base.OnKeyUp(e);
		OnViewportKeyUp?.Invoke(this, e);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// Clear queues every removal and Commit carries them out now, so the scene is emptied
			// and block mesh leases released before the base control is disposed.
			Clear();
			Commit();
		}

		base.Dispose(disposing);
	}

	private void LookFrom(ViewType view)
	{
		_typeOfView = view;
		View.Camera.LookFrom(DirectionOf(view));
	}

	/// <summary>
	/// What a left button drag does.
	/// </summary>
	private void Use(ViewActionMode mode)
	{
		// Assigned before _actionMode so that an unsupported mode throws without changing either.
		base.LeftButton = mode switch
		{
			ViewActionMode.Pan => LeftButtonMode.Pan,
			ViewActionMode.Zoom => LeftButtonMode.Zoom,
			ViewActionMode.PickCenter => LeftButtonMode.DollyZoomAtCenter,
			ViewActionMode.RotateAndRender => LeftButtonMode.OrbitWithLayoutTurntable,
			ViewActionMode.Rotate => LeftButtonMode.Orbit,
			_ => throw new NotSupportedException($"{mode} is not on IdeaRenderer yet."),
		};

		_actionMode = mode;
	}

	/// <summary>
	/// Toward the camera, in model space with Z up.
	/// </summary>
	private static Vector3 DirectionOf(ViewType view) => view switch
	{
		ViewType.Front => new Vector3(0f, -1f, 0f),
		ViewType.Back => new Vector3(0f, 1f, 0f),
		ViewType.Left => new Vector3(-1f, 0f, 0f),
		ViewType.Right => new Vector3(1f, 0f, 0f),
		ViewType.Top => new Vector3(0f, 0f, 1f),
		ViewType.Bottom => new Vector3(0f, 0f, -1f),
		ViewType.Reserved2 => new Vector3(1f, -2f, 1.4f),
		ViewType.Reserved3 => new Vector3(1f, -1.6f, 1.2f),
		_ => new Vector3(1f, -1f, 1f),
	};

	/// <summary>
	/// The message reads the argument's type, so callers check for null before calling this.
	/// </summary>
	private static RendererEntity Own(object entity) => entity as RendererEntity
		?? throw new InvalidOperationException($"A {entity.GetType().Name} was not made by IdeaRenderer's factory.");

	private static LabelEntity Own(ILabel label) => label as LabelEntity
		?? throw new InvalidOperationException($"A {label.GetType().Name} was not made by IdeaRenderer's factory.");

	private static BlockEntity Own(IBlock block) => block as BlockEntity
		?? throw new InvalidOperationException($"A {block.GetType().Name} was not made by IdeaRenderer's factory.");

	/// <summary>
	/// Converts a WPF colour to a System.Drawing colour, channel by channel, for ColorVectors.
	/// </summary>
	private static Vector4 ToVector(System.Windows.Media.Color color) => ColorVectors.Of(Color.FromArgb(color.A, color.R, color.G, color.B));

	/// <summary>
	/// Registers the draw entity's blocks, places its entities and places its labels; nothing is
	/// drawn until the next commit.
	/// </summary>
	private void Add(IDrawEntity drawEntity)
	{
		foreach (var block in drawEntity.Blocks)
			Add(Own(block));

		foreach (var entity in drawEntity.Entities)
			Place(Own(entity));

		foreach (var label in drawEntity.Labels)
			Place(Own(label));
	}

	/// <summary>
	/// A block of the same name is replaced, and every reference to it is redrawn on the next commit.
	/// </summary>
	private void Add(BlockEntity block)
	{
		// The replaced block's meshes are released at once, and its name is marked so every
		// reference to it is re-staged with the new parts.
		if (_blocks.Remove(block.Name, out var replaced))
			replaced.Dispose();

		_blocks.Add(block.Name, new ShownBlock(block));
		_changedBlocks.Add(block.Name);
		PostCommit();
	}

	/// <summary>
	/// A block stays while any placed reference still uses it.
	/// </summary>
	private bool RemoveBlock(string blockName)
	{
		// Checking references first keeps a block in use from being disposed under its references.
		if (_referencesByBlock.ContainsKey(blockName) || !_blocks.Remove(blockName, out var block))
			return false;

		block.Dispose();
		return true;
	}

	private void RemoveAllBlocks()
	{
		// Blocks still referenced survive; the copy of the keys lets RemoveBlock change the map
		// during the loop.
		foreach (var name in _blocks.Keys.ToArray())
			RemoveBlock(name);
	}

	/// <summary>
	/// Only block references are counted. Two references to "A" give a count of 2; releasing both
	/// brings it to 0, the key is removed and RemoveBlock("A") can succeed.
	/// </summary>
	private void CountReference(RendererEntity entity, int change)
	{
		if (entity is not BlockReferenceEntity reference)
			return;

		var count = _referencesByBlock.GetValueOrDefault(reference.BlockName) + change;

		if (count == 0)
			_referencesByBlock.Remove(reference.BlockName);
		else
			_referencesByBlock[reference.BlockName] = count;
	}

	/// <summary>
	/// Runs at the start of each commit, so references to a replaced block are staged in the same
	/// commit as the replacement.
	/// </summary>
	private void MarkReferencesOfChangedBlocks()
	{
		if (_changedBlocks.Count == 0)
			return;

		_changed.UnionWith(_entities.OfType<BlockReferenceEntity>().Where(reference => _changedBlocks.Contains(reference.BlockName)));
		_changedBlocks.Clear();
	}

	/// <summary>
	/// Placing the same entity twice is ignored; each new entity gets the next pick id and is drawn
	/// on the next commit.
	/// </summary>
	private void Place(RendererEntity entity)
	{
		if (_placed.ContainsKey(entity))
			return;

		var placement = new Placement(_nextPickId++);
		// The companion gets its own placement under the same pick id, so a hit on either maps
		// back to this entity.
		placement.Companion = entity.Companion is null ? null : new Placement(placement.PickId);

		_entities.Add(entity);
		_placed.Add(entity, placement);
		_byPickId.Add(placement.PickId, entity);
		CountReference(entity, +1);

		entity.Changed += OnEntityChanged;

		MarkChanged([entity]);
	}

	/// <summary>
	/// Removing from the list shifts later entities down one index, so indices read earlier no
	/// longer match after a removal.
	/// </summary>
	private void Unplace(RendererEntity entity)
	{
		if (Release(entity))
			_entities.Remove(entity);
	}

	/// <summary>
	/// Undoes all bookkeeping of a placed entity and queues its handles for removal; it returns
	/// false, changing nothing, for an entity that was not placed.
	/// </summary>
	private bool Release(RendererEntity entity)
	{
		if (!_placed.Remove(entity, out var placement))
			return false;

		_byPickId.Remove(placement.PickId);
		CountReference(entity, -1);
		// Dropping the entity from the pending set keeps a removed entity from being staged again
		// in the same commit.
		_changed.Remove(entity);

		entity.Changed -= OnEntityChanged;

		_removed.Add(placement);

		if (placement.Companion is { } companion)
			_removed.Add(companion);

		PostCommit();
		return true;
	}

	/// <summary>
	/// Placing the same label twice is ignored; its handle stays null until a commit adds it.
	/// </summary>
	private void Place(LabelEntity label)
	{
		if (_labels.ContainsKey(label))
			return;

		_labels.Add(label, new LabelPlacement());
		label.Changed += OnLabelChanged;

		MarkChanged([label]);
	}

	/// <summary>
	/// Also drops the label from the pending set so it is not re-added in the same commit.
	/// </summary>
	private void Unplace(LabelEntity label)
	{
		if (!_labels.Remove(label, out var placement))
			return;

		_changedLabels.Remove(label);
		label.Changed -= OnLabelChanged;

		_removedLabels.Add(placement);
		PostCommit();
	}

	/// <summary>
	/// Entity and label Changed events re-stage that item on the next commit.
	/// </summary>
	private void OnEntityChanged(RendererEntity entity) => MarkChanged([entity]);
	private void OnLabelChanged(LabelEntity label) => MarkChanged([label]);

	private void MarkChanged(IEnumerable<RendererEntity> entities)
	{
		_changed.UnionWith(entities);
		PostCommit();
	}

	private void MarkChanged(IEnumerable<LabelEntity> labels)
	{
		_changedLabels.UnionWith(labels);
		PostCommit();
	}

	/// <summary>
	/// Once, after the caller is done making its changes. Repainting each model on its own would draw
	/// the intermediate frames too.
	/// </summary>
	private void PostCommit()
	{
		// Before the handle exists there is no message loop to post to; OnHandleCreated commits
		// instead.
		if (_commitPosted || !IsHandleCreated)
			return;

		_commitPosted = true;

		// BeginInvoke runs Commit later on the control's UI thread, after the current caller has
		// made all its changes.
		BeginInvoke(Commit);
	}
	private void Commit()
	{
		// Cleared first, so any change made from here on posts a fresh commit.
		_commitPosted = false;
		MarkReferencesOfChangedBlocks();

		// With nothing pending, no transaction is opened.
		if (_changed.Count == 0 && _removed.Count == 0
			&& _changedLabels.Count == 0 && _removedLabels.Count == 0)
		{
			return;
		}

		var leases = new List<MeshLease>();
		var staged = new List<IStagedPlacement>();
		var stagedLabels = new List<StagedLabel>();
		Exception? first = null;
		var failedEntities = 0;

		// An entity whose staging throws is skipped and counted; the rest are still staged, and
		// only the first error is kept.
		foreach (var entity in _changed)
		{
			try
			{
				Stage(entity, staged, leases);
			}
			catch (Exception error)
			{
				first ??= error;
				failedEntities++;
			}
		}

		foreach (var label in _changedLabels)
		{
			try
			{
				// Every pending label is still in the map, since Unplace drops a label from the
				// pending set when it removes it.
				stagedLabels.Add(new StagedLabel(_labels[label], LabelOf(label)));
			}
			catch (Exception error)
			{
				first ??= error;
				failedEntities++;
			}
		}

		var failedTransactions = 0;

		try
		{
			var transaction = View.Scene.BeginTransaction();
			// Removals are queued before additions and updates in the same transaction.
			QueueRemovals(transaction);

			foreach (var item in staged)
				item.Queue(transaction);

			foreach (var item in stagedLabels)
				item.Queue(transaction);

			// Placements are updated only after the transaction commits, so a failed commit leaves
			// them with their previous handles.
			transaction.Commit();

			foreach (var item in staged)
				item.Apply();

			foreach (var item in stagedLabels)
				item.Apply();
		}
		catch (Exception error)
		{
			// A transaction error replaces any staging error as the one reported.
			first = error;

			// The removals are still carried out on their own.
			failedTransactions = _changed.Count + _changedLabels.Count - failedEntities;

			// A second transaction carries only the removals, so removed entities and labels still
			// leave the scene.
			var recovery = View.Scene.BeginTransaction();
			QueueRemovals(recovery);
			recovery.Commit();
		}

		// The mesh leases made during this commit are disposed whether the transaction succeeded
		// or not.
		foreach (var lease in leases)
			lease.Dispose();

		// All pending sets are emptied even after a failure, so the failed items are not retried
		// until they change again.
		_removed.Clear();
		_removedLabels.Clear();
		_changed.Clear();
		_changedLabels.Clear();

		if (first is not null)
			_logger.SceneUpdateFailed(first, failedEntities, failedTransactions);
	}

	/// <summary>
	/// A removed entity may have a single handle, block parts, or neither; all that exist are
	/// removed.
	/// </summary>
	private void QueueRemovals(SceneTransaction transaction)
	{
		foreach (var placement in _removed)
		{
			if (placement.Handle is { } handle)
				transaction.Remove(handle);

			foreach (var part in placement.Parts)
				transaction.Remove(part);
		}

		foreach (var placement in _removedLabels)
		{
			if (placement.Handle is { } handle)
				transaction.Remove(handle);
		}
	}

	private void Stage(RendererEntity entity, List<IStagedPlacement> staged, List<MeshLease> leases)
	{
		var placement = _placed[entity];

		// A block reference shows its block's parts, each placed by the reference's transform.
		if (entity is BlockReferenceEntity reference)
		{
			staged.Add(StagedOf(reference, placement));
			return;
		}

		// The companion is a second mesh with its own placement under the same pick id.
		var parts = StagedOf(entity, entity, placement, leases);
		// A companion is staged against the companion placement made in Place, with its own mesh,
		// origin and geometry version.
		var companion = entity.Companion is { } part ? StagedOf(entity, part, placement.Companion!, leases) : null;

		staged.Add(parts);

		if (companion is not null)
			staged.Add(companion);
	}

	/// <summary>
	/// Each part becomes an instance moved by the reference's transform. It is highlighted if the
	/// reference or the part is, selected with the reference, coloured by the part, visible only
	/// when both are shown, and pickable under the reference's id. An unknown block yields no
	/// instances, so all old part handles are removed.
	/// </summary>
	private StagedParts StagedOf(BlockReferenceEntity reference, Placement placement)
	{
		return new StagedParts(placement, PartsOf(reference)
			.Select(part => InstanceOf(
				part.Mesh,
				reference.TransformOf(part.Origin),
				ColorOf(reference.EntityHighlighted || part.Entity.EntityHighlighted, reference.Selected, part.Entity.Color),
				part.Entity.Material,
				IsShown(reference) && IsShown(part.Entity),
				reference.Selectable ? placement.PickId : 0))
			.ToArray());
	}

	/// <summary>
	/// Only shown parts count, each part's mesh bounds moved by the reference's transform; the
	/// reference's own visibility is checked by the caller.
	/// </summary>
	private WorldBounds BoundsOf(BlockReferenceEntity reference)
	{
		return PartsOf(reference)
			.Where(part => IsShown(part.Entity))
			.Aggregate(WorldBounds.Empty, (bounds, part) => bounds.Union(WorldBounds.Of(part.Mesh.Data.Bounds, reference.TransformOf(part.Origin))));
	}

	/// <summary>
	/// A block's meshes are built on the first request and reused afterwards; an unknown block name
	/// gives no parts.
	/// </summary>
	private BlockPart[] PartsOf(BlockReferenceEntity reference)
	{
		return _blocks.TryGetValue(reference.BlockName, out var block)
			? block.PartsBuiltBy(_engine)
			: Array.Empty<BlockPart>();
	}

	/// <summary>
	/// When the placement already holds the entity's current geometry version, its mesh and origin
	/// are reused and only the instance is rebuilt, for colour, visibility or pickability. A new
	/// placement starts at version -1, so its first staging always builds a mesh.
	/// </summary>
	private StagedPlacement StagedOf(RendererEntity entity, RendererEntity drawn, Placement placement, List<MeshLease> leases)
	{
		if (placement.GeometryVersion == entity.GeometryVersion)
			return new StagedPlacement(placement, placement.Mesh, placement.Origin, placement.GeometryVersion, InstanceOf(entity, placement.Mesh, placement.Origin, placement.PickId, drawn.Material));

		var data = drawn.BuildMesh(_engine, out var at);
		var mesh = MeshOf(_engine, data, leases);

		return new StagedPlacement(placement, mesh, at, entity.GeometryVersion, InstanceOf(entity, mesh, at, placement.PickId, drawn.Material));
	}

	/// <summary>
	/// Null when the data has no indices.
	/// </summary>
	private static Mesh? MeshOf(D3D11Engine engine, MeshData data, List<MeshLease> leases)
	{
		// A null mesh yields a null instance, and StagedPlacement then removes any handle already
		// in the scene.
		if (data.Indices.Length == 0)
			return null;

		var lease = engine.CreateMesh(data);
		// The lease is recorded so the commit can dispose it after its transaction.
		leases.Add(lease);

		return lease.Mesh;
	}

	private Instance? InstanceOf(RendererEntity entity, Mesh? mesh, Point3D origin, uint pickId, Material material)
	{
		// The instance is placed by translating to the origin the mesh was built at;
		// non-selectable entities get pick id 0, which IndexOf maps to -1.
		return mesh is null ? null : InstanceOf(mesh, Matrix44.Translation(origin.X, origin.Y, origin.Z), ColorOf(entity.EntityHighlighted, entity.Selected, entity.Color), material, IsShown(entity), entity.Selectable ? pickId : 0);
	}

	private static Instance InstanceOf(Mesh mesh, Matrix44 transform, Vector4 color, Material material, bool visible, uint pickId)
	{
		// Every instance is given all categories and is marked transparent when its colour's W
		// component is below 1.
		return new Instance(mesh, transform, color, CategoryMask.All)
		{
			Visible = visible,
			Material = material,
			Transparent = color.W < 1f,
			PickId = pickId,
		};
	}

	/// <summary>
	/// The highlight colour while highlighted, the selection colour while selected, the entity's own colour otherwise.
	/// </summary>
	private Vector4 ColorOf(bool highlighted, bool selected, System.Windows.Media.Color color)
		=> ToVector(highlighted
			? HighlightColor
			: selected
				? System.Windows.Media.Color.FromArgb(_selectionColor.A, _selectionColor.R, _selectionColor.G, _selectionColor.B)
				: color);

	/// <summary>
	/// Offset curve lines are shown only while highlighted, on top of the visibility and layer
	/// tests.
	/// </summary>
	private bool IsShown(RendererEntity entity)
		=> entity.Visible && IsLayerShown(entity) && (entity is not CurveEntity { IsOffsetLine: true } || entity.EntityHighlighted);

	/// <summary>
	/// Unlike IsShown, this test has no offset-line rule.
	/// </summary>
	private bool IsSelectable(RendererEntity entity) => entity.Selectable && entity.Visible && IsLayerShown(entity);

	/// <summary>
	/// Only the beam LCS layer can be switched off; entities on any other layer pass.
	/// </summary>
	private bool IsLayerShown(RendererEntity entity) => entity.Layer != LayerType.BeamlLcs || _lcsShown;

	/// <summary>
	/// The font size is converted from points to device-independent pixels at 96 per inch: 12 pt
	/// becomes 16.
	/// </summary>
	private PrideZa.Common.Renderer.Core.Label LabelOf(LabelEntity label)
	{
		// Point sizes to DIPs.
		return new PrideZa.Common.Renderer.Core.Label(_engine.ShapeText(label.Text, new TextFormat(label.FontFamily, (float)label.FontSizePoints * 96f / 72f)), label.Anchor, CategoryMask.All)
		{
			// Visibility comes from the label's layer only, so switching a layer re-stages the
			// labels on it.
			Visible = _shownLabelLayers.Contains(label.Layer),
			HideWhenCovered = label.AutoHide,
			Style = new LabelStyle
			{
				TextColor = ToVector(label.Color),
				Background = ToVector(label.FillColor),
			},

			Alignment = LabelAlignment.TopLeft,
		};
	}

	private int IndexOf(uint pickId)
	{
		// Pick id 0 and ids of removed entities are not in the map and give -1; a hit is resolved
		// to its entity's current position in the list.
		return _byPickId.TryGetValue(pickId, out var entity) ? _entities.IndexOf(entity) : -1;
	}

	/// <summary>
	/// Everything under the cursor within the pick radius, or nothing if the engine does not answer in time.
	/// </summary>
	private IReadOnlyList<PickHit> PickAt(System.Windows.Point at)
	{
		Commit();

		var task = _engine.PickOrNoneAsync(View, new Vector2((int)at.X, (int)at.Y), PickRadiusPixels);

		// If the pick task fails, Wait throws an AggregateException instead of returning.
		return task.Wait(PickTimeout)
			? task.Result
			: Array.Empty<PickHit>();
	}

	#region Unused

	/// <summary>
	/// In this region, subscribing to an event throws while unsubscribing does nothing; the
	/// properties and methods throw on any use.
	/// </summary>
	event EventHandler IViewport.OnViewportMouseCaptureChanged { add => throw Unsupported.Member(nameof(IViewport.OnViewportMouseCaptureChanged)); remove { } }
	event MouseEventHandler IViewport.OnViewportMouseDoubleClick { add => throw Unsupported.Member(nameof(IViewport.OnViewportMouseDoubleClick)); remove { } }
	event EventHandler IViewport.OnViewportMouseEnter { add => throw Unsupported.Member(nameof(IViewport.OnViewportMouseEnter)); remove { } }
	event EventHandler IViewport.OnViewportMouseHover { add => throw Unsupported.Member(nameof(IViewport.OnViewportMouseHover)); remove { } }
	event EventHandler IViewport.OnViewportMouseLeave { add => throw Unsupported.Member(nameof(IViewport.OnViewportMouseLeave)); remove { } }
	event MouseEventHandler IViewport.OnViewportMouseWheel { add => throw Unsupported.Member(nameof(IViewport.OnViewportMouseWheel)); remove { } }
	event KeyPressEventHandler IViewport.OnViewportKeyPress { add => throw Unsupported.Member(nameof(IViewport.OnViewportKeyPress)); remove { } }
	event EventHandler<MeasuringResultEventArgs> IViewport.OnMeasuringResult { add => throw Unsupported.Member(nameof(IViewport.OnMeasuringResult)); remove { } }
	event EventHandler<EventArgs> IViewport.OnViewportHandleCreated { add => throw Unsupported.Member(nameof(IViewport.OnViewportHandleCreated)); remove { } }

	bool IViewport.IsMeasuring { get => throw Unsupported.Member(nameof(IViewport.IsMeasuring)); set => throw Unsupported.Member(nameof(IViewport.IsMeasuring)); }
	bool IViewport.IsMeasuringEnabled { get => throw Unsupported.Member(nameof(IViewport.IsMeasuringEnabled)); set => throw Unsupported.Member(nameof(IViewport.IsMeasuringEnabled)); }
	string IViewport.WatermarkText { get => throw Unsupported.Member(nameof(IViewport.WatermarkText)); set => throw Unsupported.Member(nameof(IViewport.WatermarkText)); }
	DisplayTypeMode IViewport.DisplayTypeMode { get => throw Unsupported.Member(nameof(IViewport.DisplayTypeMode)); set => throw Unsupported.Member(nameof(IViewport.DisplayTypeMode)); }
	IPoint3D IViewport.CameraLocation { get => throw Unsupported.Member(nameof(IViewport.CameraLocation)); set => throw Unsupported.Member(nameof(IViewport.CameraLocation)); }
	IPoint3D IViewport.CameraTarget { get => throw Unsupported.Member(nameof(IViewport.CameraTarget)); set => throw Unsupported.Member(nameof(IViewport.CameraTarget)); }
	bool IViewport.CameraFirstPerson { get => throw Unsupported.Member(nameof(IViewport.CameraFirstPerson)); set => throw Unsupported.Member(nameof(IViewport.CameraFirstPerson)); }
	IGrid IViewport.Grid => throw Unsupported.Member(nameof(IViewport.Grid));
	bool IViewport.PlanarReflections { get => throw Unsupported.Member(nameof(IViewport.PlanarReflections)); set => throw Unsupported.Member(nameof(IViewport.PlanarReflections)); }
	string IViewport.EyeshotVersion => throw Unsupported.Member(nameof(IViewport.EyeshotVersion));

	Tuple<double, double, double, double> IViewport.CameraRotation
	{ get => throw Unsupported.Member(nameof(IViewport.CameraRotation)); set => throw Unsupported.Member(nameof(IViewport.CameraRotation)); }
	
	double IViewport.ZoomFactor { get => throw Unsupported.Member(nameof(IViewport.ZoomFactor)); set => throw Unsupported.Member(nameof(IViewport.ZoomFactor)); }
	bool IViewport.ShowViewCubeIcon { get => throw Unsupported.Member(nameof(IViewport.ShowViewCubeIcon)); set => throw Unsupported.Member(nameof(IViewport.ShowViewCubeIcon)); }
	
	void IViewport.HiddenLinesEntityColor() => throw Unsupported.Member(nameof(IViewport.HiddenLinesEntityColor));
	void IViewport.HiddenLinesSingleColor() => throw Unsupported.Member(nameof(IViewport.HiddenLinesSingleColor));
	void IViewport.Add(List<IDrawEntity> drawEntities) => throw Unsupported.Member(nameof(IViewport.Add));
	void IViewport.Remove(IScene3D scene) => throw Unsupported.Member(nameof(IViewport.Remove));
	void IViewport.RemoveAllScenes() => throw Unsupported.Member(nameof(IViewport.RemoveAllScenes));
	void IViewport.Purge() => throw Unsupported.Member(nameof(IViewport.Purge));
	void IViewport.ClearHighlighted() => throw Unsupported.Member(nameof(IViewport.ClearHighlighted));
	void IViewport.ClearAllHighlightedOnSelection() => throw Unsupported.Member(nameof(IViewport.ClearAllHighlightedOnSelection));
	void IViewport.ClearHighlightedOnSelection(IEntity e) => throw Unsupported.Member(nameof(IViewport.ClearHighlightedOnSelection));
	List<IDrawEntity> IViewport.GetAllDrawEntity() => throw Unsupported.Member(nameof(IViewport.GetAllDrawEntity));
	List<ISolid> IViewport.Intersection(ISolid first, ISolid second, bool keepFirstOperandSafe) => throw Unsupported.Member(nameof(IViewport.Intersection));

	bool IViewport.ReadAutodesk(string fileName, out SortedList<string, List<IPolyLine3D>> geometricalEntity, out DwgUnit dwgUnit)
		=> throw Unsupported.Member(nameof(IViewport.ReadAutodesk));

	void IViewport.RotateCamera(int dx, int dy) => throw Unsupported.Member(nameof(IViewport.RotateCamera));
	void IViewport.RotateCamera(Vector3D last, Vector3D current) => throw Unsupported.Member(nameof(IViewport.RotateCamera));
	bool IViewport.ScreenToWorld(int screenX, int screenY, ref IPoint3D? gcsCordinate, CI.Geometry3D.Plane plane)
		=> throw Unsupported.Member(nameof(IViewport.ScreenToWorld));

	bool IViewport.ScreenToWorld(int screenX, int screenY, ref IPoint3D? gcsCordinate, Vector3D normal)
		=> throw Unsupported.Member(nameof(IViewport.ScreenToWorld));

	void IViewport.StartAnimation(int interval) => throw Unsupported.Member(nameof(IViewport.StartAnimation));
	void IViewport.StopAnimation() => throw Unsupported.Member(nameof(IViewport.StopAnimation));
	List<ISolid> IViewport.Union(ISolid first, ISolid second, bool keepFirstOperandSafe) => throw Unsupported.Member(nameof(IViewport.Union));
	void IViewport.UpdateBoundingBox() => throw Unsupported.Member(nameof(IViewport.UpdateBoundingBox));

	bool IViewport.WorldToScreen(IPoint3D gcsCordinate, ref double x, ref double y)
		=> throw Unsupported.Member(nameof(IViewport.WorldToScreen));

	void IViewport.ZoomCamera(int dy) => throw Unsupported.Member(nameof(IViewport.ZoomCamera));
	void IViewport.ZoomCamera(System.Windows.Point mousePos, int dy) => throw Unsupported.Member(nameof(IViewport.ZoomCamera));

	
	void IViewport.ZoomFit(bool selectedOnly) => throw Unsupported.Member(nameof(IViewport.ZoomFit));
	void IViewport.ZoomIn(double distance) => throw Unsupported.Member(nameof(IViewport.ZoomIn));
	void IViewport.ZoomOut(double distance) => throw Unsupported.Member(nameof(IViewport.ZoomOut));
	void IViewport.ZoomWindow(System.Windows.Point p1, System.Windows.Point p2) => throw Unsupported.Member(nameof(IViewport.ZoomWindow));
	void IViewport.SetFrontFacingOnly(bool val) => throw Unsupported.Member(nameof(IViewport.SetFrontFacingOnly));
	void IViewport.SetMeasuredEntity(Point point) => throw Unsupported.Member(nameof(IViewport.SetMeasuredEntity));
	void IViewport.SetMeasuredPoint(double x, double y, double z) => throw Unsupported.Member(nameof(IViewport.SetMeasuredPoint));
	void IViewport.SetMeasuringHoverPoint(double x, double y, double z) => throw Unsupported.Member(nameof(IViewport.SetMeasuringHoverPoint));
	void IViewport.ClearMeasuringHoverPoint() => throw Unsupported.Member(nameof(IViewport.ClearMeasuringHoverPoint));
	void IViewport.UpdateMeasuringSnap(IReadOnlyList<IPoint3D> candidates, int cursorX, int cursorY) => throw Unsupported.Member(nameof(IViewport.UpdateMeasuringSnap));
	void IViewport.MeasureNearestSnap(IReadOnlyList<IPoint3D> candidates, int cursorX, int cursorY) => throw Unsupported.Member(nameof(IViewport.MeasureNearestSnap));
	void IViewport.ShowMeasuredDistance(string distance, string componentX, string componentY, string componentZ) => throw Unsupported.Member(nameof(IViewport.ShowMeasuredDistance));

	void IViewport.SetProgressBarVisibility(bool visible) => throw Unsupported.Member(nameof(IViewport.SetProgressBarVisibility));
	void IViewport.SetProgressBarValue(int value) => throw Unsupported.Member(nameof(IViewport.SetProgressBarValue));
	void IViewport.SetProgresbarCaption(string caption) => throw Unsupported.Member(nameof(IViewport.SetProgresbarCaption));
	Bitmap IViewport.RenderToBitmap(int width, int height) => throw Unsupported.Member(nameof(IViewport.RenderToBitmap));
	Bitmap IViewport.RenderToBitmap() => throw Unsupported.Member(nameof(IViewport.RenderToBitmap));
	void IViewport.WriteToFileVector(bool fit, string fileName, bool async) => throw Unsupported.Member(nameof(IViewport.WriteToFileVector));
	
	void IViewport.SetLinearGradientBackground(Color bottomColor, Color intermediateColor, Color topColor, double intermediateColorPosition)
		=> throw Unsupported.Member(nameof(IViewport.SetLinearGradientBackground));

	void IViewport.ExportToAcsiiSTL(string fileName, double tol, bool selectedOnly) => throw Unsupported.Member(nameof(IViewport.ExportToAcsiiSTL));
	void IViewport.ExportOBJ(string fileName, double tol, bool selectedOnly) => throw Unsupported.Member(nameof(IViewport.ExportOBJ));
	void IViewport.SaveFile(Stream stream) => throw Unsupported.Member(nameof(IViewport.SaveFile));
	void IViewport.SetRotationTypeTurntable() => throw Unsupported.Member(nameof(IViewport.SetRotationTypeTurntable));
	void IViewport.SetViewToHome() => throw Unsupported.Member(nameof(IViewport.SetViewToHome));
	void IViewport.SetClippingPlane(int inx, IMatrix44 mtx, bool capping, System.Windows.Media.Color cappingColor)
		=> throw Unsupported.Member(nameof(IViewport.SetClippingPlane));

	void IViewport.SetClippingPlane(int inx, IMatrix44 mtx, bool capping) => throw Unsupported.Member(nameof(IViewport.SetClippingPlane));
	void IViewport.ActivateClippingPlane(int inx) => throw Unsupported.Member(nameof(IViewport.ActivateClippingPlane));
	void IViewport.DeactivateClippingPlane(int inx) => throw Unsupported.Member(nameof(IViewport.DeactivateClippingPlane));
	void IViewport.SetViewToClippingBox(bool reverse) => throw Unsupported.Member(nameof(IViewport.SetViewToClippingBox));
	void IViewport.SetLables(LabelLayer labelLayer, bool displayLabel) => throw Unsupported.Member(nameof(IViewport.SetLables));
	#endregion

	/// <summary>
	/// One drawable part of a block: the entity it came from, its built mesh and the origin it was
	/// built at.
	/// </summary>
	private readonly record struct BlockPart(RendererEntity Entity, Mesh Mesh, Point3D Origin);

	/// <summary>
	/// The meshes of one block definition's parts, built once on first use and released with the block.
	/// Parts without indices are left out.
	/// </summary>
	private sealed class ShownBlock : IDisposable
	{
		private readonly BlockEntity _block;
		private readonly List<MeshLease> _leases = new();
		/// <summary>
		/// Null until PartsBuiltBy first runs; after that the same array is returned every time.
		/// </summary>
		private BlockPart[]? _parts;

		public ShownBlock(BlockEntity block)
		{
			_block = block;
		}

		public BlockPart[] PartsBuiltBy(D3D11Engine engine)
		{
			if (_parts is null)
			{
				// Every entity in the block must be a RendererEntity, or Own throws.
				var built = _block.Entities.Select(entity => Own(entity))
					.Select(part => (Entity: part, Data: part.BuildMesh(engine, out var at), Origin: at))
					.ToArray();

				var parts = new List<BlockPart>();

				foreach (var (entity, data, origin) in built)
				{
					// Parts whose mesh data has no indices get no mesh and are left out.
					if (MeshOf(engine, data, _leases) is { } mesh)
						parts.Add(new BlockPart(entity, mesh, origin));
				}

				_parts = parts.ToArray();
			}

			return _parts;
		}

		public void Dispose()
		{
			// Releases every mesh built for this block; references staged later find the block
			// gone and draw nothing.
			foreach (var lease in _leases)
				lease.Dispose();
		}
	}

	/// <summary>
	/// A block reference's part instances: existing handles are updated, new parts added and parts no
	/// longer there removed.
	/// </summary>
	private sealed class StagedParts : IStagedPlacement
	{
		private readonly Placement _placement;
		private readonly Instance[] _instances;

		private InstanceHandle[] _handles;

		public StagedParts(Placement placement, Instance[] instances)
		{
			_placement = placement;
			_instances = instances;
			_handles = Array.Empty<InstanceHandle>();
		}

		public void Queue(SceneTransaction transaction)
		{
			// Old handles are matched to new instances by position. With 3 old handles and 2
			// instances, handles 0 and 1 are updated and handle 2 removed; with 1 old handle and 4
			// instances, handle 0 is updated and 3 are added.
			var old = _placement.Parts;

			_handles = new InstanceHandle[_instances.Length];

			for (var i = 0; i < _instances.Length; i++)
			{
				if (i < old.Length)
				{
					transaction.Update(old[i], _instances[i]);
					_handles[i] = old[i];
				}
				else
				{
					_handles[i] = transaction.Add(_instances[i]);
				}
			}

			for (var i = _instances.Length; i < old.Length; i++)
				transaction.Remove(old[i]);
		}

		/// <summary>
		/// Called only after the transaction commits, so the placement never holds handles the
		/// scene rejected.
		/// </summary>
		public void Apply() => _placement.Parts = _handles;
	}

	/// <summary>
	/// What the control knows about one renderer entity: the pick id it gets in the scene, where it is, and
	/// what is on screen for its current geometry version. A null <see cref="Handle"/> means it has no
	/// shape to show.
	/// </summary>
	private sealed class Placement(uint pickId)
	{
		public uint PickId { get; } = pickId;
		public InstanceHandle? Handle { get; set; }
		public Mesh? Mesh { get; set; }
		public Point3D Origin { get; set; }

		/// <summary>
		/// -1 matches no entity's geometry version, which forces the first staging to build a mesh.
		/// </summary>
		public int GeometryVersion { get; set; } = -1;
		/// <summary>
		/// Set in Place when the entity has a companion; it shares this placement's pick id.
		/// </summary>
		public Placement? Companion { get; set; }

		/// <summary>
		/// A block reference's parts, one instance each.
		/// </summary>
		public InstanceHandle[] Parts { get; set; } = Array.Empty<InstanceHandle>();
	}

	/// <summary>
	/// What the control knows about one label: the handle the engine gave it.
	/// </summary>
	private sealed class LabelPlacement
	{
		/// <summary>
		/// Null until the first commit adds the label, and again after a failed one.
		/// </summary>
		public LabelHandle? Handle { get; set; }
	}

	private sealed class StagedPlacement : IStagedPlacement
	{
		private readonly Placement _placement;
		private readonly Mesh? _mesh;
		private readonly Point3D _origin;
		private readonly int _geometryVersion;
		private readonly Instance? _instance;

		private InstanceHandle? _handle;

		public StagedPlacement(Placement placement, Mesh? mesh, Point3D origin, int geometryVersion, Instance? instance)
		{
			_placement = placement;
			_mesh = mesh;
			_origin = origin;
			_geometryVersion = geometryVersion;
			_instance = instance;
		}

		/// <summary>
		/// With no instance, an existing handle is removed, and the handle left null here is
		/// written back by Apply.
		/// </summary>
		public void Queue(SceneTransaction transaction)
		{
			if (_instance is not { } instance)
			{
				if (_placement.Handle is { } gone)
					transaction.Remove(gone);

				return;
			}

			// An existing handle is updated in place, so the scene keeps the same handle across
			// commits.
			if (_placement.Handle is { } existing)
			{
				transaction.Update(existing, instance);
				_handle = existing;
			}
			else
			{
				_handle = transaction.Add(instance);
			}
		}

		/// <summary>
		/// Copies the staged handle, mesh, origin and geometry version into the placement together,
		/// so the next staging compares against what is on screen.
		/// </summary>
		public void Apply()
		{
			_placement.Handle = _handle;
			_placement.Mesh = _mesh;
			_placement.Origin = _origin;
			_placement.GeometryVersion = _geometryVersion;
		}
	}

	private sealed class StagedLabel
	{
		private readonly LabelPlacement _placement;
		private readonly PrideZa.Common.Renderer.Core.Label _label;

		private LabelHandle? _handle;

		public StagedLabel(LabelPlacement placement, PrideZa.Common.Renderer.Core.Label label)
		{
			_placement = placement;
			_label = label;
		}

		public void Queue(SceneTransaction transaction)
		{
			// A label already in the scene is updated; a new one is added and its handle kept
			// until Apply.
			if (_placement.Handle is { } existing)
			{
				transaction.Update(existing, _label);
				_handle = existing;
			}
			else
			{
				_handle = transaction.Add(_label);
			}
		}

		public void Apply() => _placement.Handle = _handle;
	}

	/// <summary>
	/// Settings the caller may set and read back; nothing here acts on them.
	/// </summary>
	private sealed class EyeshotSettings
	{
		public bool AskForFsaa { get; set; }
		public bool AskForHardware { get; set; }
		public bool ForceHardware { get; set; }
		public bool Shadow { get; set; }
		/// <summary>
		/// Both strings stay null until the caller sets them.
		/// </summary>
		public string BottomOverlayText { get; set; }
		public string CursorScreenTip { get; set; }
	}

	/// <summary>
	/// Staging is two-phase: Queue puts changes into the transaction, and Apply records the results
	/// only after the transaction has committed.
	/// </summary>
	private interface IStagedPlacement
	{
		void Queue(SceneTransaction transaction);
		void Apply();
	}
}
