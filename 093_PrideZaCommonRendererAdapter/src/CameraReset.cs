namespace PrideZa.Common.Renderer.Adapter;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PrideZa.Common.Renderer.Core;

/// <summary>
/// Fits each camera to the scene its views show, refitting at most once per <see cref="DefaultInterval"/> while work is still arriving
/// and a last time once the queue has nothing left. Moving the camera meanwhile drops the reset.
/// </summary>
public sealed class CameraReset : IDisposable
{
	internal static readonly TimeSpan DefaultInterval = TimeSpan.FromMilliseconds(250);

	private readonly SceneWorkQueue _queue;

	private readonly IReadOnlyList<View> _views;

	private readonly TimeSpan _interval;

	/// <summary>
	/// A key of this instance's own for the no-op work that Wake queues.
	/// </summary>
	private readonly string _wakeKey = SceneWorkQueue.Key(Guid.NewGuid(), "CameraReset");

	private readonly object _lock = new();

	/// <summary>
	/// Cameras are matched by identity, whatever Equals a camera has.
	/// </summary>
	private readonly Dictionary<Camera, Pending> _pending = new(ReferenceEqualityComparer.Instance);

	private readonly HashSet<Camera> _watched = new(ReferenceEqualityComparer.Instance);

	private readonly List<Camera> _done = new();

	/// <summary>
	/// The camera this class is moving right now. Monitor locks are reentrant, so a Changed raised
	/// inside Set or FitToBounds reaches OnCameraChanged, which skips it instead of dropping the
	/// reset.
	/// </summary>
	private Camera? _fitting;

	public CameraReset(SceneWorkQueue queue, IReadOnlyList<View> views) : this(queue, views, DefaultInterval)
	{
	}

	internal CameraReset(SceneWorkQueue queue, IReadOnlyList<View> views, TimeSpan interval)
	{
		_queue = queue;
		_views = views;
		_interval = interval;
		_queue.Committed += OnCommitted;
		foreach (var view in views)
		{
			view.Changed += OnViewChanged;
		}

		lock (_lock)
		{
			WatchHeldCameras();
		}
	}

	/// <summary>Raised when a reset ends, with the count of fits it made.</summary>
	public event Action<int>? Ended;

	/// <summary>Raised when a reset is dropped, the camera having been moved or no longer held by a view, with the count of fits it had made.</summary>
	public event Action<int>? Dropped;

	/// <summary>Resets each camera once the scene has stood still for the interval.</summary>
	public void Request()
	{
		lock (_lock)
		{
			foreach (var camera in _watched)
			{
				// TryAdd keeps an existing Pending, so a repeated request keeps its fit count and
				// last fit time.
				_ = _pending.TryAdd(camera, new Pending());
			}
		}

		Wake();
	}

	/// <summary>
	/// Changes each camera, and resets each again once the scene has stood still for the interval.
	/// The change is a fit the reset does not drop.
	/// </summary>
	public void Request(Func<CameraState, CameraState> change)
	{
		lock (_lock)
		{
			foreach (var camera in _watched)
			{
				_fitting = camera;
				try
				{
					camera.Set(change(camera.State));
				}
				finally
				{
					_fitting = null;
				}
			}
		}

		Request();
	}

	public void Dispose()
	{
		_queue.Committed -= OnCommitted;
		foreach (var view in _views)
		{
			view.Changed -= OnViewChanged;
		}

		lock (_lock)
		{
			foreach (var camera in _watched)
			{
				camera.Changed -= OnCameraChanged;
			}

			_watched.Clear();
		}
	}

	private void Wake()
	{
		// Queues no-op work only so that the queue has something to commit and raises Committed
		// again.
		_queue.Add(_wakeKey, static _ =>
		{
		});
	}

	private void OnCommitted(bool nothingLeft)
	{
		List<int>? ended = null;
		lock (_lock)
		{
			// Cameras to remove are collected first, because _pending cannot change while it is
			// being enumerated.
			_done.Clear();
			foreach (var (camera, pending) in _pending)
			{
				var size = NarrowestSize(camera, out var bounds);
				pending.WaitsForSize = size.IsEmpty;
				// With no sized view or empty bounds there is no fit, and the reset stays pending
				// even when nothing is left, to be woken again by OnViewChanged.
				if (!size.IsEmpty && !bounds.IsEmpty)
				{
					// While work keeps arriving, this fits at most once per interval. Once the
					// queue is empty, it always fits and then ends.
					if (nothingLeft || !pending.FittedWithin(_interval))
					{
						_fitting = camera;
						try
						{
							camera.FitToBounds(bounds, size);
						}
						finally
						{
							_fitting = null;
						}

						pending.LastFit = Stopwatch.GetTimestamp();
						pending.Fits++;
						if (nothingLeft)
						{
							(ended ??= new List<int>()).Add(pending.Fits);
							_done.Add(camera);
						}
					}
				}
			}

			foreach (var camera in _done)
			{
				_ = _pending.Remove(camera);
			}
		}

		// Events are raised after the lock is released, so handlers do not run while holding it.
		foreach (var fits in ended ?? [])
		{
			Ended?.Invoke(fits);
		}
	}

	private void OnCameraChanged(Camera camera)
	{
		int fits;
		lock (_lock)
		{
			// Ignores this class's own fits and cameras with no pending reset.
			if (ReferenceEquals(camera, _fitting) || !_pending.Remove(camera, out var pending))
			{
				return;
			}

			fits = pending.Fits;
		}

		Dropped?.Invoke(fits);
	}

	private void OnViewChanged(View view)
	{
		List<int> dropped;
		var wake = false;
		lock (_lock)
		{
			// Runs first, so a camera newly given to the view is watched before its pending reset
			// is looked up.
			dropped = WatchHeldCameras();
			if (!view.PixelSize.IsEmpty && _pending.TryGetValue(view.Camera, out var pending) && pending.WaitsForSize)
			{
				pending.WaitsForSize = false;
				wake = true;
			}
		}

		foreach (var fits in dropped)
		{
			Dropped?.Invoke(fits);
		}

		if (wake)
		{
			Wake();
		}
	}

	private List<int> WatchHeldCameras()
	{
		// A camera shared by several views is held once.
		var held = new HashSet<Camera>(_views.Select(view => view.Camera), ReferenceEqualityComparer.Instance);
		var dropped = new List<int>();
		foreach (var camera in _watched.Where(camera => !held.Contains(camera)).ToList())
		{
			camera.Changed -= OnCameraChanged;
			_ = _watched.Remove(camera);
			if (_pending.Remove(camera, out var pending))
			{
				dropped.Add(pending.Fits);
			}
		}

		foreach (var camera in held)
		{
			if (_watched.Add(camera))
			{
				camera.Changed += OnCameraChanged;
			}
		}

		return dropped;
	}

	/// <summary>
	/// Of the sized views showing the camera, returns the size with the lowest AspectRatio. The
	/// scene is taken from the first such view, and the bounds cover the union of their filters.
	/// </summary>
	private PixelSize NarrowestSize(Camera camera, out WorldBounds bounds)
	{
		var narrowest = default(PixelSize);
		var categories = default(CategoryMask);
		Scene? scene = null;
		foreach (var view in _views)
		{
			if (!ReferenceEquals(view.Camera, camera))
			{
				continue;
			}

			scene ??= view.Scene;
			categories |= view.Filter;
			var size = view.PixelSize;
			if (!size.IsEmpty && (narrowest.IsEmpty || size.AspectRatio < narrowest.AspectRatio))
			{
				narrowest = size;
			}
		}

		// A camera held by no view gets empty bounds and so is not fitted.
		bounds = scene?.BoundsOf(categories) ?? WorldBounds.Empty;
		return narrowest;
	}

	private sealed class Pending
	{
		public int Fits { get; set; }

		public long LastFit { get; set; }

		public bool WaitsForSize { get; set; }

		/// <summary>
		/// LastFit 0 means never fitted, so the first fit is never held back.
		/// </summary>
		public bool FittedWithin(TimeSpan interval) => LastFit != 0 && Stopwatch.GetElapsedTime(LastFit) < interval;
	}
}
