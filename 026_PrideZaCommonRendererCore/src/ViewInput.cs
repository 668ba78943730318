/*
 * Turns pointer and wheel events into camera changes and pick results for one View. Press picks a
 * drag kind from the button, from a hit on the view cube or its ring, and from LeftButton. Move
 * applies that drag. Release ends it with a click, a rectangle, a zoom, or an animated turn toward
 * a clicked cube direction, which Advance then steps once per frame. Orbit pivots and wheel zoom
 * depths come from the asynchronous pick delegate; the press counter and the pivot field discard
 * results that arrive after their press has ended.
 */
using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

public sealed class ViewInput
{
	private static readonly Vector4 EnclosedFill = new(1f, 0f, 0f, 1f / 3f);
	private static readonly Vector4 CrossingFill = new(0f, 0f, 1f, 1f / 3f);
	private static readonly Vector4 RectangleBorder = new(0f, 0f, 0f, 1f);
	public const float PickBoxPixels = 8f;
	private const float ClickReach = 5f;
	private const float ZoomPixelsPerStep = 20f;
	private const float CubeDragFactor = 3f;
	private readonly Func<Vector2, Task<IReadOnlyList<PickHit>>> _pick;
	private PointerButton? _button;
	private Drag _drag;
	private Vector2 _pressedAt;
	private Vector2 _last;
	private int _clickCount;
	/// <summary>
	/// Stays true once the pointer has left the 5-pixel click box, even if it comes back, so such a
	/// release never counts as a cube click.
	/// </summary>
	private bool _beyondClick;
	private bool _rectangle;
	private CameraTurn? _turn;
	private TimeSpan? _turnStarted;
	/// <summary>
	/// Holds the camera state the turn last set. Advance compares it by reference with the current
	/// state and drops the turn as soon as anything else has changed the camera.
	/// </summary>
	private CameraState _turnSet;
	/// <summary>
	/// Counts presses, so a pivot search completes only for the press that started it.
	/// </summary>
	private int _press;
	private Point3D? _pivot;
	private Vector2 _orbitedTo;
	private float _wheelSteps;
	private Vector2 _wheelAt;
	private float _laterSteps;
	private Vector2 _laterAt;
	private bool _wheelPicking;

	public View View { get; }
	public LeftButtonMode LeftButton { get; set; }
	public bool IsTurning => _turn is not null;
	/// <summary>Whether a button is held, between a <see cref="Press"/> and its <see cref="Release"/> or <see cref="Cancel"/>.</summary>
	public bool IsPressed => _button is not null;

	public ViewInput(View view, Func<Vector2, Task<IReadOnlyList<PickHit>>> pick)
	{
		ArgumentNullException.ThrowIfNull(view);
		ArgumentNullException.ThrowIfNull(pick);
		View = view;
		_pick = pick;
	}

	/// Ob der Zeiger im Auswahlmodus ohne gedrückte Taste über dem Modell steht,
	/// nicht über einer Fläche des Würfels oder seinem Ring.
	public bool Hovers(Vector2 at) => _button is null && LeftButton == LeftButtonMode.Select && CubeDirectionAt(at) is null && !OnRing(at);

	public bool Press(PointerButton button, Vector2 at, bool control, int clickCount)
	{
		// A press while another button is held is ignored and returns false; an accepted press
		// stops any running turn.
		if (_button is not null)
			return false;
		_turn = null;
		_press++;
		_button = button;
		_pressedAt = at;
		_last = at;
		_clickCount = clickCount;
		_beyondClick = false;
		_rectangle = false;
		// A cube face hit wins over the ring, and both win over the left-button mode. The middle
		// button orbits with control held and pans otherwise.
		_drag = button switch
		{
			PointerButton.Left when CubeDirectionAt(at) is not null => Drag.CubeOrbit,
			PointerButton.Left when OnRing(at) => Drag.Turn,
			PointerButton.Left => LeftButton switch
			{
				LeftButtonMode.Pan => Drag.Pan,
				LeftButtonMode.Orbit => Drag.Orbit,
				LeftButtonMode.Zoom => Drag.Zoom,
				LeftButtonMode.ZoomToRectangle => Drag.ZoomToRectangle,
				LeftButtonMode.None => Drag.None,
				LeftButtonMode.DollyZoomAtCenter => Drag.ZoomAtCenter,
				LeftButtonMode.OrbitWithLayoutTurntable => Drag.Turntable,
				_ => Drag.Select,
			},
			PointerButton.Middle => control ? Drag.Orbit : Drag.Pan,
			_ => Drag.None,
		};
		View.ViewCubeHighlight = null;
		if (_drag is Drag.Orbit or Drag.CubeOrbit)
		{
			_pivot = null;
			_orbitedTo = at;
			// A cube orbit only starts when the cursor is over the cube, so it skips the pick
			// under the cursor and searches from the view center.
			FindPivot(_press, _drag is Drag.Orbit ? at : null);
		}
		return true;
	}

	public void Move(Vector2 at)
	{
		if (_button is null)
		{
			View.ViewCubeHighlight = CubeDirectionAt(at);
			return;
		}
		var step = at - _last;
		_last = at;
		var moved = Vector2.Abs(at - _pressedAt);
		_beyondClick |= moved.X > ClickReach || moved.Y > ClickReach;
		switch (_drag)
		{
			case Drag.Orbit:
			case Drag.CubeOrbit:
				OrbitTo(at);
				break;
			case Drag.Turn:
				// The ring turns around one axis only: the larger of the two step components,
				// tripled, becomes a horizontal orbit.
				View.Camera.Orbit((MathF.Abs(step.X) >= MathF.Abs(step.Y) ? step.X : step.Y) * CubeDragFactor, 0f);
				break;
			case Drag.Pan:
				View.Camera.Pan(step.X, step.Y, View.PixelSize);
				break;
			case Drag.Zoom:
				// Dragging up gives positive steps, one per 20 pixels. A 40-pixel upward move
				// zooms by 2 steps around the press point.
				View.Camera.ZoomAtCursor(-step.Y / ZoomPixelsPerStep, _pressedAt, View.PixelSize, View.Camera.State.Distance);
				break;
			case Drag.ZoomAtCenter:
				View.Camera.ZoomAtCursor(-step.Y / ZoomPixelsPerStep, new Vector2(View.PixelSize.Width, View.PixelSize.Height) / 2f, View.PixelSize, View.Camera.State.Distance);
				break;
			case Drag.Turntable:
				View.Camera.Orbit(step.X, step.Y);
				break;
			case Drag.Select:
			case Drag.ZoomToRectangle:
				// A rectangle appears only once both axes have moved beyond 5 pixels, and then
				// stays on for the rest of this press.
				_rectangle |= moved.X > ClickReach && moved.Y > ClickReach;
				if (_rectangle)
				{
					var mode = ModeTo(at);
					View.Rectangle = _drag == Drag.Select && mode == RectangleMode.Crossing
						? new ViewRectangle(_pressedAt, at, CrossingFill, RectangleBorder, 4f * View.DpiScale, 2f * View.DpiScale)
						: new ViewRectangle(_pressedAt, at, EnclosedFill, RectangleBorder, View.DpiScale, View.DpiScale);
				}
				break;
		}
	}

	public PointerResult Release(PointerButton button, Vector2 at)
	{
		if (button != _button)
			return null;
		if (_drag is Drag.Orbit or Drag.CubeOrbit && _pivot is null)
		{
			// If the pivot search is still running, the camera target becomes the pivot. The
			// motion held back since the press is then applied up to the last move.
			_pivot = View.Camera.State.Target;
			OrbitTo(_last);
		}
		_button = null;
		View.Rectangle = null;
		var moved = Vector2.Abs(at - _pressedAt);
		var small = moved.X <= ClickReach && moved.Y <= ClickReach;
		var cubeDirection = CubeDirectionAt(at);
		var onCube = cubeDirection is not null || OnRing(at);
		View.ViewCubeHighlight = cubeDirection;
		switch (button)
		{
			// A click that never moved on a cube direction builds the target view on a copy of the
			// camera and fits it. The turn start stays unset so that the first Advance fixes the
			// start time.
			case PointerButton.Left when small && !_beyondClick && cubeDirection is { } direction:
				var camera = new Camera(View.Camera.State);
				camera.LookFrom(direction);
				View.Fit(camera);
				_turnSet = View.Camera.State;
				_turn = new CameraTurn(_turnSet, camera.State);
				_turnStarted = null;
				return null;
			case PointerButton.Left when _drag == Drag.Select && _rectangle:
				// A rectangle that ends flat on either axis yields no result.
				return at.X == _pressedAt.X || at.Y == _pressedAt.Y
					? (PointerResult)null
					: new PointerRectangle(ModeTo(at), _pressedAt, at);
			case PointerButton.Left when _drag == Drag.Select && small && cubeDirection is null:
				return new PointerClick(button, _clickCount, at);
			case PointerButton.Left when _drag == Drag.ZoomToRectangle && _rectangle:
				View.Camera.ZoomToRectangle(_pressedAt, at, View.PixelSize);
				return null;
			// Right clicks are reported only in select mode and away from the cube and its ring,
			// with no check on how far the pointer moved.
			case PointerButton.Right when LeftButton == LeftButtonMode.Select && !onCube:
				return new PointerClick(button, _clickCount, at);
			default:
				return null;
		}
	}

	public void Cancel()
	{
		_button = null;
		View.Rectangle = null;
	}

	public void Leave() => View.ViewCubeHighlight = null;

	/// Ein Rastereinrasten des Rads. Perspektivisch zoomt es erst, sobald die
	/// Auswahl den Punkt unter dem Cursor liefert — dann hält der Modelltreffer
	/// still.
	public void Wheel(float steps, Vector2 at)
	{
		if (View.Camera.State.Projection == CameraProjection.Orthographic)
		{
			View.Camera.ZoomAtCursor(steps, at, View.PixelSize, View.Camera.State.Distance);
			return;
		}

		if (!_wheelPicking)
		{
			_wheelSteps = steps;
			_wheelAt = at;
			ZoomAtPicks();
			return;
		}
		// While a pick is in flight, steps at the same position join the batch that pick will
		// apply, because ZoomAtPicks reads the steps after its await. Steps at other positions
		// queue as one later batch at the latest cursor position.
		if (at == _wheelAt && _laterSteps == 0f)
		{
			_wheelSteps += steps;
			return;
		}
		_laterSteps += steps;
		_laterAt = at;
	}

	public bool Advance(TimeSpan time)
	{
		if (_turn is null || !ReferenceEquals(View.Camera.State, _turnSet))
		{
			_turn = null;
			return false;
		}
		// Time counts from the first frame after the turn was set. Once the elapsed time reaches
		// CameraTurn.Duration the final state is applied and false is returned.
		_turnStarted ??= time;
		var elapsed = time - _turnStarted.Value;
		_turnSet = _turn.At(elapsed);
		View.Camera.Set(_turnSet);
		if (elapsed >= CameraTurn.Duration)
			_turn = null;
		return _turn is not null;
	}

	private async void FindPivot(int press, Vector2? at)
	{
		var point = at is { } position ? await Nearest(position) : null;
		if (point is null && Pending(press))
		{
			var middle = new Vector2(View.PixelSize.Width, View.PixelSize.Height) / 2f;
			point = await Nearest(middle);
		}
		if (Pending(press))
		{
			var visible = View.Scene.VisibleBoundsOf(View.Filter);
			// Pivot order: the hit under the cursor, then the hit at the view center, then the
			// center of the visible bounds, then the camera target.
			_pivot = point ?? (visible.IsEmpty ? View.Camera.State.Target : visible.Center);
			OrbitTo(_last);
		}
	}

	private async void ZoomAtPicks()
	{
		_wheelPicking = true;
		try
		{
			do
			{
				var point = await Nearest(_wheelAt);
				if (_wheelSteps != 0f)
				{
					var state = View.Camera.State;
					var depth = point is { } found ? state.DepthOf(found) : 0f;
					// A hit at positive depth anchors the zoom; otherwise the deepest visible
					// bounding corner is used.
					View.Camera.ZoomAtCursor(_wheelSteps, _wheelAt, View.PixelSize, depth > 0f ? depth : FarthestShownDepth(state));
				}
				if (_laterSteps == 0f)
					break;
				(_wheelSteps, _wheelAt) = (_laterSteps, _laterAt);
				_laterSteps = 0f;
			}
			while (true);
		}
		finally
		{
			_wheelPicking = false;
		}
	}

	private float FarthestShownDepth(CameraState state)
	{
		var bounds = View.Scene.VisibleBoundsOf(View.Filter);
		var depth = 0f;
		// die tiefste der acht Ecken einer nicht leeren Box
		for (var i = 0; !bounds.IsEmpty && i < 8; i++)
			depth = MathF.Max(depth, state.DepthOf(bounds.Corner(i)));
		// Falls back to the camera distance when the bounds are empty or every corner lies at
		// depth zero or behind the camera.
		return depth > 0f ? depth : state.Distance;
	}

	/// <summary>
	/// False after release, after a later press, or once a pivot is set, so a late pick result is
	/// dropped.
	/// </summary>
	private bool Pending(int press) => press == _press && _button is not null && _pivot is null;

	private async Task<Point3D?> Nearest(Vector2 at)
	{
		var hits = await _pick(at);
		return hits.Count > 0 ? hits[0].Point : null;
	}

	private void OrbitTo(Vector2 at)
	{
		// Until a pivot exists, moves are not applied and _orbitedTo stays at the press point. The
		// first call afterwards therefore orbits by the whole motion gathered so far.
		if (_pivot is not { } pivot || at == _orbitedTo)
			return;
		var step = (at - _orbitedTo) * (_drag == Drag.CubeOrbit ? CubeDragFactor : 1f);
		_orbitedTo = at;
		View.Camera.Orbit(step.X, step.Y, pivot);
	}

	/// <summary>
	/// Dragging to the left of the press point gives a crossing rectangle; dragging right, or
	/// straight up or down, gives an enclosed one.
	/// </summary>
	private RectangleMode ModeTo(Vector2 at) => at.X < _pressedAt.X ? RectangleMode.Crossing : RectangleMode.Enclosed;

	private Vector3? CubeDirectionAt(Vector2 at) => View.ViewCube?.DirectionAt(at, View.Camera.State, View.PixelSize, View.DpiScale);

	private bool OnRing(Vector2 at) => View.ViewCube?.RingAt(at, View.Camera.State, View.PixelSize, View.DpiScale) ?? false;

	private enum Drag
	{
		None,
		Select,
		Pan,
		Orbit,
		CubeOrbit,
		Turn,
		Zoom,
		ZoomToRectangle,
		ZoomAtCenter,
		Turntable,
	}
}
