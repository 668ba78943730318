/*
 * Draws attached views of scenes with Direct3D 11 on one background thread. Public calls mark a
 * view registration dirty and signal a wake event. Each round, the render thread applies pending
 * scene changes to per-scene GPU bundles, draws every dirty view, waits for the GPU, hands the
 * results to presenters, and then answers queued picks. A scene's first bundle is built on the
 * thread pool and published for the render thread to adopt. A reader-writer lock lets other
 * threads use the device concurrently, while device recovery, and the start of disposal, hold it
 * for writing.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using Vortice.Direct3D11;
using Vortice.DXGI;
using Vortice.Mathematics;
using VorticeD3D = Vortice.Direct3D;

namespace PrideZa.Common.Renderer.D3D11;

public sealed class D3D11Engine : Engine, IDisposable
{
	private const float NoticeMargin = 5;
	/// <summary>
	/// WatermarkIn takes the largest watermark size whose width stays under this share of the view
	/// width.
	/// </summary>
	private const float WatermarkWidthShare = 0.9f;
	/// <summary>
	/// Fraction of the view height at which the watermark is centred: in a view 1000 pixels high it
	/// sits 382 pixels down.
	/// </summary>
	private const float WatermarkCentreDown = 0.382f;

	private static readonly TimeSpan RecoveryRetryDelay = TimeSpan.FromMilliseconds(250);
	/// <summary>
	/// One fewer than the processor count, capped at 7: four processors give 3, sixteen give 7, and
	/// a single processor gives 0.
	/// </summary>
	private static readonly int CullWorkers = Math.Min(Environment.ProcessorCount - 1, 7);
	private static readonly TextFormat NoticeFormat = new("Segoe UI", 12);

	private static readonly LabelStyle NoticeStyle = new()
	{
		TextColor = new Vector4(0.25f, 0.25f, 0.25f, 1),
		Background = new Vector4(1, 1, 1, 0.6f),
		Padding = new Vector2(5, 2),
		CornerRadius = 3
	};

	/// <summary>
	/// Sixteen sizes, largest first: step 0 gives 80 × 4/3 ≈ 106.7 and step 15 gives 5 × 4/3 ≈ 6.7.
	/// WatermarkIn relies on this descending order when it takes the first size that fits.
	/// </summary>
	private static readonly TextFormat[] WatermarkFormats = Enumerable.Range(0, 16)
		.Select(step => new TextFormat("Segoe UI", (80 - step * 5) * 4 / 3f)).ToArray();

	private static readonly LabelStyle WatermarkStyle = new()
	{
		TextColor = new Vector4(234 / 255f, 234 / 255f, 234 / 255f, 120 / 255f)
	};

	private readonly Thread _renderThread;
	private readonly TextGamma _textGamma;
	private GpuDevice _gpu;
	/// <summary>
	/// Counts render rounds. A scene compares its AppliedRound with it, so its changes are applied
	/// once per round however many views share it.
	/// </summary>
	private long _round;
	/// <summary>
	/// Updated with Interlocked from several threads and read by Stats without a lock.
	/// </summary>
	private long _meshBytes;
	private long _instanceBufferBytes;
	/// <summary>
	/// Written by PublishMemory at the end of a round, under _statsGate; Stats reads it under the
	/// same lock.
	/// </summary>
	private GpuMemory _renderThreadMemory;
	private long _bvhRebuilds;
	private readonly bool _multisampleViewsOnWarp;
	/// <summary>
	/// The count the caller asked for, kept so that a replacement device can derive its own
	/// supported count; _sampleCount holds what the current device supports.
	/// </summary>
	private int _requestedSampleCount;
	private int _sampleCount;
	private ShapedNotice _notice;
	private ShapedWatermark _watermark;
	/// <summary>
	/// Set under the device write lock; the render loop and the public entry points check it.
	/// </summary>
	private volatile bool _disposing;
	/// <summary>
	/// Set under _wakeGate once the render thread has exited. After that, Wake no longer signals,
	/// and Release and PickAsync act directly instead of queuing.
	/// </summary>
	private bool _stopped;
	/// <summary>
	/// Auto-reset, so several signals that arrive before the render thread waits collapse into one
	/// round.
	/// </summary>
	private readonly AutoResetEvent _wake = new(false);
	private readonly Lock _wakeGate = new();
	private readonly Lock _sampleCountGate = new();
	private readonly Lock _gate = new();
	private readonly Lock _statsGate = new();
	/// <summary>
	/// Read-held by calls that use the device from other threads; write-held while the device is
	/// replaced or while disposal sets its flag.
	/// </summary>
	private readonly ReaderWriterLockSlim _deviceLock = new();
	private readonly Dictionary<Scene, SceneEntry> _scenes = [];
	/// <summary>
	/// Used as a set of every live mesh: ReplaceDevice re-uploads them all and Dispose frees their
	/// buffers.
	/// </summary>
	private readonly ConcurrentDictionary<D3D11Mesh, byte> _meshes = new();
	private readonly ConcurrentDictionary<MeshKey, CacheEntry> _cache = new();
	/// <summary>
	/// Work that must run on the render thread, such as freeing a mesh or a detached view's
	/// resources. It is drained at the start of each round, during recovery, in Drain, and in
	/// Dispose.
	/// </summary>
	private readonly ConcurrentQueue<IDisposable> _renderThreadDisposals = new();
	private readonly ConcurrentQueue<PickRequest> _picks = new();
	/// <summary>
	/// Guarded by locking the list itself; ReplaceDevice registers every program in it on the new
	/// device.
	/// </summary>
	private readonly List<D3D11Program> _programs = [];
	private readonly DistanceAtlas _distanceAtlas = new(1024);
	/// <summary>
	/// Scratch state reused by each pick on the render thread.
	/// </summary>
	private readonly ViewVisibility _pickVisibility = new();
	private readonly ViewDrawList _pickDrawList = new();
	private readonly PickTarget _pickTarget = new();
	private readonly TextShaper _shaper = new();
	private readonly LabelPass _labelPass = new();
	private readonly ParallelCull _cull = new(CullWorkers);
	/// <summary>
	/// Copy-on-write: the array is replaced whole under _gate, so readers take a Volatile.Read
	/// snapshot and iterate it without locking.
	/// </summary>
	private ViewRegistration[] _views = [];
	private volatile bool _softLineEdges = true;
	private volatile bool _snapLabelsToPixels = true;

	/// <summary>
	/// Read once per round, so every view drawn in that round uses the same values even if a
	/// property changes meanwhile.
	/// </summary>
	private readonly record struct FrameSettings(
		int SampleCount,
		bool SoftLineEdges,
		bool SnapLabels,
		ShapedText Notice,
		ShapedText[] Watermark);

	/// <summary>
	/// Keeps the text and its shaping in one object, so a single volatile read gives a matching
	/// pair.
	/// </summary>
	private sealed record ShapedNotice(string Text, ShapedText Shaped);

	private sealed record ShapedWatermark(string Text, ShapedText[] Sizes);

	/// <summary>
	/// Everything a view's frame depends on, captured by FrameOf for every dirty view before any
	/// view is drawn.
	/// </summary>
	private readonly record struct FrameInputs(SceneGpuState Scene, PixelSize Size, CameraState Camera,
		IReadOnlyList<Plane3D> ClipPlanes,
		CategoryMask Filter, float DpiScale, Matrix4x4 Projection, Matrix4x4 ViewProjection);

	private readonly record struct FrameCounts(
		int DrawCalls,
		long Triangles,
		int InstancesDrawn,
		int InstancesCulled,
		double CullMilliseconds,
		int LabelsDrawn,
		double LabelMilliseconds);

	private readonly record struct SubmittedFrame(ViewRegistration Registration, double SubmitMilliseconds,
		FrameCounts Counts);

	/// <summary>
	/// The camera, size, matrix and origin of a view's last drawn frame; a pick uses them to read
	/// back and unproject pixels.
	/// </summary>
	private readonly record struct ShownFrame(CameraState Camera, PixelSize Size, Matrix4x4 ViewProjection,
		Point3D Origin);

	/// The outcome of drawing one view in a round; telling a busy presenter apart from a drawn view is what lets a round
	/// leave a busy view's change marked, instead of losing it to the next round's work.
	private enum DrawResult
	{
		Skipped,
		PresenterBusy,
		Submitted,
	}

	private sealed class PickRequest(View view, Vector2 pixel, float boxPixels)
	{
		public View View { get; } = view;
		public Vector2 Pixel { get; } = pixel;
		public float BoxPixels { get; } = boxPixels;
		/// <summary>
		/// Continuations run asynchronously, so completing a request on the render thread does not
		/// run the caller's awaiting code there.
		/// </summary>
		public TaskCompletionSource<IReadOnlyList<PickHit>> Result { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
	}

	/// Runs an action when disposed, for queuing work onto the render thread.
	private sealed class DisposeAction(Action action) : IDisposable
	{
		public void Dispose()
		{
			action();
		}
	}

	/// <summary>
	/// Wraps the build in a Lazy so that concurrent callers for one key build the mesh once. A Lazy
	/// in its default mode keeps any exception the build throws, which is why GetOrCreateMesh
	/// removes a failed entry.
	/// </summary>
	private sealed class CacheEntry
	{
		public CacheEntry(D3D11Engine engine, MeshKey key, Func<MeshData> build)
		{
			Mesh = new Lazy<D3D11Mesh>(() => engine.NewMesh(build(), key));
		}

		public Lazy<D3D11Mesh> Mesh { get; }

		/// <summary>Whether this entry built the mesh cached under its key; an entry discarded mid-build must not take a replacement mesh
		/// down with it.</summary>
		public bool Holds(D3D11Mesh mesh) => Mesh.IsValueCreated && ReferenceEquals(Mesh.Value, mesh);
	}

	/// <summary>
	/// Per-scene state shared by the scene's views: the change feed and the GPU bundle. A bundle
	/// built off the render thread waits in _built until ApplyChanges adopts it at the start of a
	/// round. _gate guards that handover, the feed swap and release.
	/// </summary>
	private sealed class SceneEntry(Scene scene)
	{
		private readonly Lock _gate = new();
		private SceneGpuState _built;
		private bool _released;

		public Scene Scene { get; } = scene;
		/// <summary>
		/// Changed only under the engine's _gate; when Detach brings it to zero, the entry is
		/// dropped.
		/// </summary>
		public int ViewCount { get; set; }

		/// The feed for the scene's current bundle, replaced whenever the bundle is rebuilt.
		public SceneChangeFeed Feed { get; private set; } = scene.OpenChangeFeed();

		/// The bundle the GPU is drawing.
		public SceneGpuState Current { get; private set; }

		/// The round whose instance changes this scene's current bundle has already taken.
		public long AppliedRound { get; set; }

		/// Whether the instance bundle changed this round.
		public bool Changed { get; private set; }

		/// <summary>Publishes a fresh bundle for the feed it was built from, which is still the scene's current one unless the
		/// engine was rebuilt in the meantime.</summary>
		public bool TryPublish(SceneGpuState state, SceneChangeFeed feed)
		{
			using (_gate.EnterScope())
			{
				// Refused after release, or once ReopenFeed has replaced the feed, so a bundle
				// built from a stale feed never becomes current; the caller then disposes it.
				if (_released || !ReferenceEquals(feed, Feed))
				{
					return false;
				}

				_built = state;
			}

			return true;
		}

		/// <summary>Makes a fresh bundle current and applies any instance changes not yet applied this round.</summary>
		public void ApplyChanges(GpuDevice gpu, ref long instanceBufferBytes)
		{
			// Reset first, so a scene with no bundle or no pending changes reports no change this
			// round.
			Changed = false;
			using (_gate.EnterScope())
			{
				if (_built != null)
				{
					Current = _built;
					_built = null;
				}
			}

			SceneGpuState state = Current;
			if (state == null)
			{
				return;
			}

			// The feed is read outside _gate. This runs on the render thread, and ReopenFeed also
			// runs there during recovery.
			SceneChanges changes = Feed.TakeChanges();
			if (changes.Instances.Count == 0 && changes.Labels.Count == 0)
			{
				return;
			}

			// The size change is added in the finally block, so the instance-buffer total follows
			// whatever Apply grew or shrank even if it then fails. For example, a bundle going
			// from 1000 to 1500 bytes adds 500.
			long before = state.ByteSize;
			try
			{
				state.Apply(gpu.Device, gpu.Context, changes);
				Changed = true;
			}
			finally
			{
				Interlocked.Add(ref instanceBufferBytes, state.ByteSize - before);
			}
		}

		/// <summary>Whether this round's changes are ones a view can see: an origin change, a label change in the view's filter,
		/// or a changed slot the view holds or would show.</summary>
		public bool ShowsAChange(ViewVisibility view, CategoryMask filter)
		{
			if (!Changed || Current is not { } state)
			{
				return false;
			}

			// ChangedLabels may be null. Its bits are masked by the view's filter, so a label
			// change in a category the view hides does not redraw the view.
			if (state.OriginChanged || ((state.ChangedLabels?.Bits ?? 0) & filter.Bits) != 0)
			{
				return true;
			}

			foreach (int slot in state.ChangedSlots)
			{
				// A slot counts if the view drew it last frame, since it may have moved away or
				// vanished, or if the bundle's visibility says the view would now show it.
				if (view.Contains(slot) || state.Visibility.Shows(view, slot))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>Replaces the feed, for when the bundle is rebuilt for a fresh device.</summary>
		public SceneChangeFeed ReopenFeed()
		{
			using (_gate.EnterScope())
			{
				// Disposing the old feed under _gate means a BuildSceneState still holding it
				// fails TryPublish's reference check.
				Feed.Dispose();
				Feed = Scene.OpenChangeFeed();
				return Feed;
			}
		}

		/// <summary>Frees both bundles for a rebuild, returning what they were using.</summary>
		public long ReleaseStates()
		{
			long released = 0;
			using (_gate.EnterScope())
			{
				// A bundle that was published but not yet adopted is freed along with the current
				// one.
				foreach (SceneGpuState state in new[] { _built, Current })
				{
					released += state?.ByteSize ?? 0;
					state?.Dispose();
				}

				_built = null;
				Current = null;
			}

			return released;
		}

		public void Restore(SceneGpuState state)
		{
			using (_gate.EnterScope())
			{
				Current = state;
			}
		}

		/// <summary>Called when the scene stops being used; returns what the bundles were using.</summary>
		public long ReleaseResources()
		{
			using (_gate.EnterScope())
			{
				// Set before the feed is disposed, so a build still running cannot publish
				// afterwards.
				_released = true;
				Feed.Dispose();
			}

			return ReleaseStates();
		}
	}

	/// <summary>
	/// One attachment of a view to a presenter. It follows the view's camera and clip planes to
	/// mark itself dirty, owns the view's render targets and constant buffer, and keeps the last
	/// shown frame and running stats. Dispose detaches it through the engine, which releases its
	/// GPU resources on the render thread or, once that thread has stopped, in Dispose.
	/// </summary>
	private sealed class ViewRegistration : IDisposable
	{
		private readonly D3D11Engine _engine;
		/// <summary>
		/// Guards the camera and clip-plane subscriptions, so a Follow cannot race Unsubscribe.
		/// </summary>
		private readonly Lock _followGate = new();
		private readonly Lock _statsGate = new();
		private Camera _camera;
		private ClipPlanes _clipPlanes;
		private PixelSize _targetSize;
		private int _targetSampleCount;
		private long _targetBytes;
		private long _transparencyTargetBytes;
		private ViewStats _stats;
		/// <summary>
		/// 1 when the view needs a new frame; MarkDirty sets it and TakeDirty consumes it
		/// atomically.
		/// </summary>
		private int _dirty;

		public ViewRegistration(D3D11Engine engine, View view, IFramePresenter presenter, SceneEntry scene)
		{
			_engine = engine;
			View = view;
			Presenter = presenter;
			Scene = scene;
			View.Changed += OnChanged;
			using (_followGate.EnterScope())
			{
				_camera = View.Camera;
				_camera.Changed += OnCameraChanged;
				_clipPlanes = View.ClipPlanes;
				_clipPlanes.Changed += OnClipPlanesChanged;
			}
		}

		public AutoResetEvent GpuDone { get; } = new(false);
		public ViewVisibility Visibility { get; } = new();
		public ViewDrawList DrawList { get; } = new();
		public ViewLabelPlacement Labels { get; } = new();
		public View View { get; }
		public IFramePresenter Presenter { get; }
		public SceneEntry Scene { get; }
		public FrameInputs? Frame { get; set; }
		public ID3D11Buffer Constants { get; private set; }
		public ShownFrame? LastFrame { get; set; }
		public ID3D11Texture2D Color { get; private set; }
		public ID3D11RenderTargetView ColorView { get; private set; }
		public ID3D11RenderTargetView ColorSrgbView { get; private set; }
		public ID3D11DepthStencilView DepthView { get; private set; }
		public ID3D11ShaderResourceView DepthResource { get; private set; }
		public ID3D11RenderTargetView[] TransparencyViews { get; private set; }
		public ID3D11ShaderResourceView Accumulation { get; private set; }
		public ID3D11ShaderResourceView Revealage { get; private set; }
		private ID3D11Texture2D AccumulationTarget { get; set; }
		private ID3D11Texture2D RevealageTarget { get; set; }
		private ID3D11Texture2D Depth { get; set; }

		public ViewStats Stats
		{
			get
			{
				using (_statsGate.EnterScope())
				{
					return _stats;
				}
			}
		}

		public GpuMemory Memory => new()
		{
			Targets = _targetBytes,
			TransparencyTargets = _transparencyTargetBytes,
			DrawLists = DrawList.ByteSize
		};

		public void AddFrame(FrameTiming frame)
		{
			GpuMemory memory = Memory;
			using (_statsGate.EnterScope())
			{
				// The totals are rebuilt from the previous snapshot under _statsGate, so Stats
				// returns either the old record or the new one whole.
				_stats = new ViewStats
				{
					Frames = _stats.Frames + 1,
					LastFrame = frame,
					TotalSubmitMilliseconds = _stats.TotalSubmitMilliseconds + frame.SubmitMilliseconds,
					TotalCompleteMilliseconds = _stats.TotalCompleteMilliseconds + frame.CompleteMilliseconds,
					TotalSinceRoundStartMilliseconds = _stats.TotalSinceRoundStartMilliseconds + frame.SinceRoundStartMilliseconds,
					TotalCullMilliseconds = _stats.TotalCullMilliseconds + frame.CullMilliseconds,
					TotalLabelMilliseconds = _stats.TotalLabelMilliseconds + frame.LabelMilliseconds,
					Memory = memory
				};
			}
		}

		public void MarkDirty()
		{
			Volatile.Write(ref _dirty, 1);
		}

		public bool TakeDirty()
		{
			// Clears the flag as it reads it, so a MarkDirty that arrives after the take leaves
			// the view dirty for the next round.
			return Interlocked.Exchange(ref _dirty, 0) == 1;
		}

		public void EnsureTargets(ID3D11Device device, PixelSize size, int sampleCount)
		{
			// Made once; it survives size changes and is freed by ReleaseGpuResources.
			if (Constants == null)
			{
				BufferDescription constants = new((uint)Unsafe.SizeOf<Pipelines.ViewConstants>(), BindFlags.ConstantBuffer, ResourceUsage.Default,
					CpuAccessFlags.None, ResourceOptionFlags.None, 0);
				Constants = device.CreateBuffer(constants);
			}

			// Rebuilt when the size or sample count changes. ReleaseTargets also frees the
			// transparency targets, so EnsureTransparencyTargets then recreates them at the new
			// size.
			if (Color != null && size == _targetSize && sampleCount == _targetSampleCount)
			{
				return;
			}

			ReleaseTargets();
			bool multisampled = sampleCount > 1;
			// A typeless colour format lets one texture have both a UNorm view and an sRGB view;
			// the line fringes are drawn through the sRGB one.
			Texture2DDescription color = new(Format.B8G8R8A8_Typeless, (uint)size.Width, (uint)size.Height, 1, 1, BindFlags.RenderTarget,
				ResourceUsage.Default, CpuAccessFlags.None, (uint)sampleCount, 0, ResourceOptionFlags.None);
			Color = device.CreateTexture2D(color);
			RenderTargetViewDimension dimension = multisampled ? RenderTargetViewDimension.Texture2DMultisampled : RenderTargetViewDimension.Texture2D;
			ColorView = device.CreateRenderTargetView(Color, new RenderTargetViewDescription(dimension, Format.B8G8R8A8_UNorm, 0, 0, uint.MaxValue));
			ColorSrgbView = device.CreateRenderTargetView(Color, new RenderTargetViewDescription(dimension, Format.B8G8R8A8_UNorm_SRgb, 0, 0, uint.MaxValue));
			// Typeless depth lets the texture be bound as a D32 depth target and also be read as
			// an R32 shader resource by the outline and label passes.
			Texture2DDescription depth = new(Format.R32_Typeless, (uint)size.Width, (uint)size.Height, 1, 1,
				BindFlags.DepthStencil | BindFlags.ShaderResource, ResourceUsage.Default, CpuAccessFlags.None, (uint)sampleCount, 0,
				ResourceOptionFlags.None);
			Depth = device.CreateTexture2D(depth);
			DepthView = device.CreateDepthStencilView(Depth, new DepthStencilViewDescription(
				multisampled ? DepthStencilViewDimension.Texture2DMultisampled : DepthStencilViewDimension.Texture2D, Format.D32_Float, 0, 0,
				uint.MaxValue, DepthStencilViewFlags.None));
			DepthResource = device.CreateShaderResourceView(Depth, new ShaderResourceViewDescription(
				multisampled ? VorticeD3D.ShaderResourceViewDimension.Texture2DMultisampled : VorticeD3D.ShaderResourceViewDimension.Texture2D,
				Format.R32_Float, 0, 1, 0, uint.MaxValue, BufferExtendedShaderResourceViewFlags.None));
			_targetSize = size;
			_targetSampleCount = sampleCount;
			_targetBytes = TextureBytes.Of(color) + TextureBytes.Of(depth);
		}

		public void EnsureTransparencyTargets(ID3D11Device device, PixelSize size, int sampleCount)
		{
			// Created only when a frame has transparent draws. The size check lives in
			// EnsureTargets, which frees these whenever it rebuilds.
			if (TransparencyViews != null)
			{
				return;
			}

			// Two targets bound together for the transparent pass: a half-float accumulation
			// colour and an 8-bit revealage channel, both also readable by the composite.
			Texture2DDescription accumulation = new(Format.R16G16B16A16_Float, (uint)size.Width, (uint)size.Height, 1, 1,
				BindFlags.RenderTarget | BindFlags.ShaderResource, ResourceUsage.Default, CpuAccessFlags.None, (uint)sampleCount, 0,
				ResourceOptionFlags.None);
			Texture2DDescription revealage = new(Format.R8_UNorm, (uint)size.Width, (uint)size.Height, 1, 1,
				BindFlags.RenderTarget | BindFlags.ShaderResource, ResourceUsage.Default, CpuAccessFlags.None, (uint)sampleCount, 0,
				ResourceOptionFlags.None);
			AccumulationTarget = device.CreateTexture2D(accumulation);
			RevealageTarget = device.CreateTexture2D(revealage);
			Accumulation = device.CreateShaderResourceView(AccumulationTarget);
			Revealage = device.CreateShaderResourceView(RevealageTarget);
			TransparencyViews = [device.CreateRenderTargetView(AccumulationTarget), device.CreateRenderTargetView(RevealageTarget)];
			_transparencyTargetBytes = TextureBytes.Of(accumulation) + TextureBytes.Of(revealage);
		}

		public void Unsubscribe()
		{
			View.Changed -= OnChanged;
			// Nulling the fields under _followGate stops a Follow that runs afterwards from
			// subscribing again.
			using (_followGate.EnterScope())
			{
				_camera.Changed -= OnCameraChanged;
				_camera = null;
				_clipPlanes.Changed -= OnClipPlanesChanged;
				_clipPlanes = null;
			}
		}

		public void ReleaseGpuResources()
		{
			ReleaseTargets();
			DrawList.ReleaseGpuResources();
			Constants?.Dispose();
			Constants = null;
			LastFrame = null;
		}

		public void ReleaseResources()
		{
			ReleaseGpuResources();
			GpuDone.Dispose();
			Labels.Dispose();
		}

		public void Dispose()
		{
			_engine.Detach(this);
		}

		private void ReleaseTargets()
		{
			ColorView?.Dispose();
			ColorSrgbView?.Dispose();
			Color?.Dispose();
			DepthView?.Dispose();
			DepthResource?.Dispose();
			Depth?.Dispose();
			ColorView = null;
			ColorSrgbView = null;
			Color = null;
			DepthView = null;
			DepthResource = null;
			Depth = null;
			// The transparency resources may not exist, so a null array becomes empty and null
			// entries are skipped.
			ID3D11RenderTargetView[] views = TransparencyViews ?? [];
			IDisposable[] transparency = [.. views, Accumulation, Revealage, AccumulationTarget, RevealageTarget];
			foreach (IDisposable resource in transparency)
			{
				resource?.Dispose();
			}

			TransparencyViews = null;
			Accumulation = null;
			Revealage = null;
			AccumulationTarget = null;
			RevealageTarget = null;
			_targetBytes = 0;
			_transparencyTargetBytes = 0;
		}

		private void OnChanged(View view)
		{
			// A view change may swap its camera or clip planes, so the subscriptions are moved
			// before the redraw is requested.
			Follow();
			_engine.Invalidate(this);
		}

		/// <summary>Moves the subscriptions over when the view swaps its camera or clip planes.</summary>
		private void Follow()
		{
			using (_followGate.EnterScope())
			{
				Camera camera = _camera;
				// A null field means Unsubscribe has run, so nothing is subscribed again.
				if (camera != null && !ReferenceEquals(camera, View.Camera))
				{
					camera.Changed -= OnCameraChanged;
					_camera = View.Camera;
					_camera.Changed += OnCameraChanged;
				}

				ClipPlanes clipPlanes = _clipPlanes;
				if (clipPlanes != null && !ReferenceEquals(clipPlanes, View.ClipPlanes))
				{
					clipPlanes.Changed -= OnClipPlanesChanged;
					_clipPlanes = View.ClipPlanes;
					_clipPlanes.Changed += OnClipPlanesChanged;
				}
			}
		}

		private void OnCameraChanged(Camera camera)
		{
			_engine.Invalidate(this);
		}

		private void OnClipPlanesChanged(ClipPlanes clipPlanes)
		{
			_engine.Invalidate(this);
		}
	}

	public D3D11Engine(EngineOptions options)
	{
		ArgumentNullException.ThrowIfNull(options);
		// Counts above 32 are refused; any other count is passed through SupportedSampleCount for
		// this device.
		ArgumentOutOfRangeException.ThrowIfGreaterThan(options.SampleCount, 32, nameof(options));

		_gpu = new GpuDevice(options);
		_textGamma = TextGamma.OfSystem(_shaper.Factory);
		_requestedSampleCount = options.SampleCount;
		_sampleCount = _gpu.SupportedSampleCount(options.SampleCount);
		_multisampleViewsOnWarp = options.MultisampleViewsOnWarp;
		// The thread starts at once and blocks on _wake until the first invalidation.
		_renderThread = new Thread(RenderLoop) { IsBackground = true, Name = "Renderer" };
		_renderThread.Start();
	}

	/// <summary>
	/// Volatile, since recovery swaps _gpu on the render thread.
	/// </summary>
	public AdapterInfo Adapter => Volatile.Read(ref _gpu).Adapter;

	/// <summary>The samples per pixel a view is drawn with on the current adapter.</summary>
	public int ViewSampleCount => ViewSamples(Adapter, SampleCount);

	public static IReadOnlyList<ListedAdapter> ListAdapters() => GpuDevice.ListAdapters();

	public int SampleCount
	{
		get => Volatile.Read(ref _sampleCount);
		set
		{
			ArgumentOutOfRangeException.ThrowIfLessThan(value, 1);
			ArgumentOutOfRangeException.ThrowIfGreaterThan(value, 32);

			// The read lock keeps recovery from swapping the device between recording the request
			// and asking the current device what it supports; _sampleCountGate keeps two setters
			// from interleaving those writes.
			_deviceLock.EnterReadLock();
			try
			{
				ObjectDisposedException.ThrowIf(_disposing, this);
				using (_sampleCountGate.EnterScope())
				{
					Volatile.Write(ref _requestedSampleCount, value);
					Volatile.Write(ref _sampleCount, _gpu.SupportedSampleCount(value));
				}
			}
			finally
			{
				_deviceLock.ExitReadLock();
			}

			InvalidateAllViews();
		}
	}

	/// <summary>Whether lines are drawn with soft edges; on by default.</summary>
	public bool SoftLineEdges
	{
		get => _softLineEdges;
		set
		{
			_softLineEdges = value;
			InvalidateAllViews();
		}
	}

	public bool SnapLabelsToPixels
	{
		get => _snapLabelsToPixels;
		set
		{
			_snapLabelsToPixels = value;
			InvalidateAllViews();
		}
	}

	public string Notice
	{
		get => Volatile.Read(ref _notice)?.Text;
		set
		{
			// Shaped once, on the caller's thread; each round reads the shaped result until the
			// text changes.
			Volatile.Write(ref _notice, value == null ? null : new ShapedNotice(value, ShapeText(value, NoticeFormat)));
			InvalidateAllViews();
		}
	}

	public string Watermark
	{
		get => Volatile.Read(ref _watermark)?.Text;
		set
		{
			// Shaped at all 16 watermark sizes in advance, so WatermarkIn chooses a size per frame
			// without shaping.
			Volatile.Write(ref _watermark, value == null ? null : new ShapedWatermark(value, WatermarkFormats.Select(format => ShapeText(value, format)).ToArray()));
			InvalidateAllViews();
		}
	}

	public EngineStats Stats
	{
		get
		{
			GpuMemory statsMemory;
			using (_statsGate.EnterScope())
			{
				statsMemory = _renderThreadMemory;
			}

			// Mesh and instance-buffer bytes are live counters; the other figures come from the
			// last finished round.
			return new EngineStats(statsMemory with
			{
				Meshes = Interlocked.Read(ref _meshBytes),
				InstanceBuffers = Interlocked.Read(ref _instanceBufferBytes)
			}, Interlocked.Read(ref _bvhRebuilds));
		}
	}

	/// <summary>
	/// FramePresented, DeviceLost and DeviceRecovered are raised on the render thread, where
	/// Dispose throws; Failed is raised on the thread pool.
	/// </summary>
	public event Action<View, FrameTiming> FramePresented;
	public event Action DeviceRecovered;
	public event Action<int> DeviceLost;
	public event Action<Exception> Failed;

	public MeshLease CreateMesh(MeshData data)
	{
		return NewMesh(data, null).Lease();
	}

	public MeshLease CreateTextMesh(ShapedText text, float height, TextAnchor anchor)
	{
		MeshData mesh = BuildTextMesh(text, height, anchor);
		// Null when no glyph of the text has an atlas entry, since no mesh can be built then.
		return mesh == null ? null : CreateMesh(mesh);
	}

	public override MeshData BuildTextMesh(ShapedText text, float height, TextAnchor anchor)
	{
		ArgumentNullException.ThrowIfNull(text);
		if (!float.IsFinite(height) || height <= 0)
		{
			throw new ArgumentOutOfRangeException(nameof(height), height, "A text's height is a finite number of units above zero.");
		}

		// Glyphs are looked up in this engine's distance atlas, so the text must have been shaped
		// by this engine.
		if (text is not D3D11ShapedText shaped || !ReferenceEquals(shaped.Engine, this))
		{
			throw new ArgumentException("The text was shaped by another engine.", nameof(text));
		}

		_deviceLock.EnterReadLock();
		try
		{
			ObjectDisposedException.ThrowIf(_disposing, this);
			return TextMeshData(shaped, height, anchor);
		}
		finally
		{
			_deviceLock.ExitReadLock();
		}
	}

	private MeshData TextMeshData(D3D11ShapedText shaped, float height, TextAnchor anchor)
	{
		IReadOnlyList<ShapedRun> runs = shaped.Runs;
		List<Vector2> corners = [];
		List<Vector3> uvs = [];
		foreach (ShapedRun run in runs)
		{
			foreach (ShapedGlyph glyph in run.Glyphs)
			{
				DistanceGlyph page = _distanceAtlas.Get(run.Face, glyph.Index);
				// A negative page marks a glyph with no atlas image, which gets no quad.
				if (page.Page < 0)
				{
					continue;
				}

				// The entry's pixel size is divided by 32 and scaled by the em size: a 24 × 40
				// entry at EmSize 12 spans 9 × 15 units from min.
				Vector2 min = glyph.Origin + page.Origin * run.EmSize;
				Vector2 max = min + new Vector2(page.Width, page.Height) / 32f * run.EmSize;
				foreach ((float x, float y, int u, int v) in new[]
				         { (min.X, min.Y, 0, 0), (max.X, min.Y, page.Width, 0), (max.X, max.Y, page.Width, page.Height), (min.X, max.Y, 0, page.Height) })
				{
					corners.Add(new Vector2(x, y));
					// The texture coordinates are normalised by the page size and carry the page
					// index in z, one vertex per corner in the order the indices expect.
					uvs.Add(new Vector3((page.X + u) / (float)_distanceAtlas.PageSize, (page.Y + v) / (float)_distanceAtlas.PageSize, page.Page));
				}
			}
		}

		if (corners.Count == 0)
		{
			return null;
		}

		float capitals = _shaper.CapitalHeight(shaped.Format);
		// Maps the font's capital height onto the requested height: capitals of 8.75 units and a
		// height of 3.5 give a scale of 0.4.
		float scale = height / capitals;
		Vector2 at = AnchorOf(shaped.Size, runs[0].Glyphs[0].Origin.Y, capitals, anchor);
		// Positions are taken relative to the anchor and scaled, and y is negated so that the
		// layout's y axis points the other way in the mesh.
		Vector3[] positions = corners.Select(corner => new Vector3((corner.X - at.X) * scale, (at.Y - corner.Y) * scale, 0)).ToArray();
		// Two triangles per quad, 0-1-2 and 0-2-3, offset by four per quad: quad 1 yields 4, 5, 6,
		// 4, 6, 7.
		uint[] indices = Enumerable.Range(0, corners.Count / 4)
			.SelectMany(quad => new uint[] { 0, 1, 2, 0, 2, 3 }.Select(corner => (uint)(4 * quad) + corner))
			.ToArray();
		Vector3[] normals = Enumerable.Repeat(Vector3.UnitZ, positions.Length).ToArray();
		return new MeshData(positions, normals, indices, [VertexStream.Float3s("TEXCOORD", uvs.ToArray())]);
	}

	private static Vector2 AnchorOf(Vector2 size, float baseline, float capitals, TextAnchor anchor)
	{
		// The anchor value modulo 3 picks the column (0, half or full width), and the value
		// divided by 3 picks the row: capital top, middle of the capitals, baseline, or the
		// layout's full height. Anchor 4 gives the horizontal centre at mid-capital height.
		float across = (int)anchor % 3 * 0.5f * size.X;
		float up = ((int)anchor / 3) switch
		{
			0 => baseline - capitals,
			1 => baseline - capitals / 2,
			2 => baseline,
			_ => size.Y
		};
		return new Vector2(across, up);
	}

	public override MeshLease GetOrCreateMesh(MeshKey key, Func<MeshData> build)
	{
		ArgumentNullException.ThrowIfNull(build);
		ObjectDisposedException.ThrowIf(_disposing, this);
		while (true)
		{
			// The state tuple lets the factory stay static. Removal is by key and entry together,
			// so a replacement that another caller has added survives.
			CacheEntry entry = _cache.GetOrAdd(key, static (meshKey, state) => new CacheEntry(state.Item1, meshKey, state.Item2), (this, build));
			D3D11Mesh mesh;
			try
			{
				mesh = entry.Mesh.Value;
			}
			catch
			{
				// The Lazy keeps the exception, so the failed entry is dropped to let the next
				// call build again.
				_cache.TryRemove(new KeyValuePair<MeshKey, CacheEntry>(key, entry));
				throw;
			}

			MeshLease lease = mesh.Lease();
			if (lease != null)
			{
				return lease;
			}

			// The mesh's last lease was released between the two calls; discard the entry unless a replacement has already taken its place.
			_cache.TryRemove(new KeyValuePair<MeshKey, CacheEntry>(key, entry));
		}
	}

	public ShaderProgram RegisterProgram(ShaderProgramDescription description)
	{
		ArgumentNullException.ThrowIfNull(description);
		_deviceLock.EnterReadLock();
		try
		{
			ObjectDisposedException.ThrowIf(_disposing, this);
			D3D11Program program = new(description, this);
			try
			{
				// A device loss while registering wakes the render thread so that it recovers; the
				// program is then neither listed nor returned, and the error reaches the caller.
				_gpu.Pipelines.Register(program);
			}
			catch (Exception e) when (GpuDevice.IsDeviceLost(e))
			{
				Wake();
				throw;
			}

			// Listed so that ReplaceDevice registers the program again on any new device.
			lock (_programs)
			{
				_programs.Add(program);
			}

			return program;
		}
		finally
		{
			_deviceLock.ExitReadLock();
		}
	}

	public override ShapedText ShapeText(string text, TextFormat format)
	{
		ArgumentNullException.ThrowIfNull(text);
		ArgumentNullException.ThrowIfNull(format);
		return ShapeText(new[] { new TextSpan(text, format) });
	}

	public ShapedText ShapeText(IReadOnlyList<TextSpan> spans)
	{
		// Shaping holds the read lock, so it never overlaps a device replacement.
		_deviceLock.EnterReadLock();
		try
		{
			ObjectDisposedException.ThrowIf(_disposing, this);
			return _shaper.Shape(this, spans);
		}
		finally
		{
			_deviceLock.ExitReadLock();
		}
	}

	public IDisposable AttachView(View view, IFramePresenter presenter)
	{
		ArgumentNullException.ThrowIfNull(view);
		ArgumentNullException.ThrowIfNull(presenter);
		return Attach(view, presenter);
	}

	public Task<ViewImage> RenderImageAsync(View view)
	{
		ArgumentNullException.ThrowIfNull(view);
		PixelSize size = view.PixelSize;
		// An empty size, or more than 16384 pixels in either direction, is refused.
		if (size.IsEmpty || size.Width > 16384 || size.Height > 16384)
		{
			throw new ArgumentException($"An image needs a view of 1 to {16384} pixels each way, not {size.Width} × {size.Height}.", nameof(view));
		}

		ImageCapture capture = new(size);
		// The capture is attached like a view. After its one frame the round detaches it, and its
		// task completes with the image.
		Attach(view, capture);
		return capture.Image;
	}

	public Task<IReadOnlyList<PickHit>> PickAsync(View view, Vector2 pixel, float boxPixels)
	{
		ArgumentNullException.ThrowIfNull(view);
		if (!float.IsFinite(pixel.X) || !float.IsFinite(pixel.Y))
		{
			throw new ArgumentOutOfRangeException(nameof(pixel), pixel, "The pixel must be finite.");
		}

		if (!float.IsFinite(boxPixels) || boxPixels <= 0)
		{
			throw new ArgumentOutOfRangeException(nameof(boxPixels), boxPixels, "The box must be a finite number of pixels above zero.");
		}

		ObjectDisposedException.ThrowIf(_disposing, this);
		PickRequest request = new(view, pixel, boxPixels);
		using (_wakeGate.EnterScope())
		{
			// Checked under _wakeGate, so a request made after Dispose has drained the queue is
			// answered with no hits instead of waiting.
			if (_stopped)
			{
				request.Result.TrySetResult([]);
			}
			else
			{
				_picks.Enqueue(request);
				_wake.Set();
			}
		}

		return request.Result.Task;
	}

	public Task<IReadOnlyList<PickHit>> PickOrNoneAsync(View view, Vector2 pixel, float boxPixels)
	{
		// Turns a disposed engine into an empty result; argument errors still throw.
		try
		{
			return PickAsync(view, pixel, boxPixels);
		}
		catch (ObjectDisposedException)
		{
			return Task.FromResult<IReadOnlyList<PickHit>>([]);
		}
	}

	private ViewRegistration Attach(View view, IFramePresenter presenter)
	{
		ObjectDisposedException.ThrowIf(_disposing, this);
		view.Scene.BindMeshOwner(this);
		SceneChangeFeed newSceneFeed = null;
		ViewRegistration registration;
		using (_gate.EnterScope())
		{
			// Checked again under _gate, since Dispose may have started after the first check.
			ObjectDisposedException.ThrowIf(_disposing, this);
			// The first view of a scene creates its entry and subscribes to commits; the first
			// bundle is built on the thread pool after _gate is released.
			if (!_scenes.TryGetValue(view.Scene, out SceneEntry newScene))
			{
				newScene = new SceneEntry(view.Scene);
				_scenes.Add(view.Scene, newScene);
				view.Scene.Committed += OnSceneCommitted;
				newSceneFeed = newScene.Feed;
			}

			newScene.ViewCount++;
			registration = new ViewRegistration(this, view, presenter, newScene);
			// A new array is published rather than the old one changed, so snapshots already taken
			// stay stable.
			_views = [.. _views, registration];
		}

		if (newSceneFeed != null)
		{
			SceneEntry entry = registration.Scene;
			ThreadPool.QueueUserWorkItem(_ => BuildSceneState(entry, newSceneFeed));
		}

		// Until the scene has a bundle, Draw skips the view; BuildSceneState marks it dirty again
		// when the bundle is published.
		Invalidate(registration);
		return registration;
	}

	public void RequestRedraw(View view)
	{
		foreach (ViewRegistration registration in Volatile.Read(ref _views))
		{
			if (ReferenceEquals(registration.View, view))
			{
				Invalidate(registration);
			}
		}
	}

	/// <summary>
	/// The screen registration's stats; image captures of the same view are ignored.
	/// </summary>
	public ViewStats? StatsOf(View view) => Shown(Volatile.Read(ref _views), view)?.Stats;

	public void Dispose()
	{
		// On the render thread, the Join below would wait on the calling thread itself.
		if (ReferenceEquals(Thread.CurrentThread, _renderThread))
		{
			throw new InvalidOperationException("The engine cannot be disposed on its render thread, as from a FramePresented, DeviceLost " +
			                                    "or DeviceRecovered handler.");
		}

		if (_disposing)
		{
			return;
		}

		// Taking the write lock waits for current read-lock holders to leave; calls that take it
		// afterwards see the flag and throw or return.
		_deviceLock.EnterWriteLock();
		_disposing = true;
		_deviceLock.ExitWriteLock();
		Wake();
		// After the join nothing runs on the render thread, so the rest of the teardown happens
		// here.
		_renderThread.Join();
		using (_wakeGate.EnterScope())
		{
			// From here on, Wake stops signalling, and Release and PickAsync act directly.
			_stopped = true;
		}

		while (_picks.TryDequeue(out PickRequest queued))
		{
			queued.Result.TrySetResult([]);
		}

		using (_gate.EnterScope())
		{
			foreach (ViewRegistration registration in _views)
			{
				registration.Unsubscribe();
				registration.ReleaseResources();
				if (registration.Presenter is ImageCapture capture)
				{
					// A capture still waiting is failed with ObjectDisposedException so its task
					// completes.
					capture.Abandon(new ObjectDisposedException(nameof(D3D11Engine)));
				}
			}

			foreach (SceneEntry scene in _scenes.Values)
			{
				scene.Scene.Committed -= OnSceneCommitted;
				scene.ReleaseResources();
			}

			_views = [];
			_scenes.Clear();
		}

		// Runs releases queued before the join, such as freed meshes.
		DisposeQueued();
		foreach ((D3D11Mesh mesh, byte _) in _meshes)
		{
			mesh.ReleaseBuffers();
		}

		_pickDrawList.Dispose();
		_pickTarget.Dispose();
		_labelPass.Dispose();
		_distanceAtlas.Dispose();
		_gpu.Dispose();
		_shaper.Dispose();
		_wake.Dispose();
	}

	internal void Release(D3D11Mesh mesh)
	{
		if (mesh.Key is { } key)
		{
			// A keyed mesh leaves the cache only if the cached entry built this very mesh, so a
			// replacement built after it stays.
			if (_cache.TryGetValue(key, out CacheEntry entry) && entry.Holds(mesh))
			{
				_cache.TryRemove(new KeyValuePair<MeshKey, CacheEntry>(key, entry));
			}
		}

		_meshes.TryRemove(mesh, out _);
		using (_wakeGate.EnterScope())
		{
			// While the render thread runs, the buffers are freed there when it next drains its
			// queue; once it has stopped, they are freed here.
			if (!_stopped)
			{
				_renderThreadDisposals.Enqueue(new DisposeAction(() => FreeMesh(mesh)));
				_wake.Set();
				return;
			}
		}

		FreeMesh(mesh);
	}

	private D3D11Mesh NewMesh(MeshData data, MeshKey? key)
	{
		_deviceLock.EnterReadLock();
		try
		{
			ObjectDisposedException.ThrowIf(_disposing, this);
			D3D11Mesh mesh = new(this, data, key);
			try
			{
				// On device loss the mesh is kept and registered without buffers; the woken render
				// thread replaces the device, and ReplaceDevice uploads every registered mesh,
				// this one included. Any other failure frees what was uploaded and rethrows.
				mesh.Upload(_gpu.Device);
			}
			catch (Exception e) when (GpuDevice.IsDeviceLost(e))
			{
				Wake();
			}
			catch
			{
				mesh.ReleaseBuffers();
				throw;
			}

			_meshes.TryAdd(mesh, 0);
			// Subtracted again in FreeMesh.
			Interlocked.Add(ref _meshBytes, mesh.ByteSize);
			return mesh;
		}
		finally
		{
			_deviceLock.ExitReadLock();
		}
	}

	private void FreeMesh(D3D11Mesh mesh)
	{
		mesh.ReleaseBuffers();
		Interlocked.Add(ref _meshBytes, -mesh.ByteSize);
	}

	private void Wake()
	{
		using (_wakeGate.EnterScope())
		{
			if (!_stopped)
			{
				_wake.Set();
			}
		}
	}

	private void Invalidate(ViewRegistration registration)
	{
		// The flag is set before the wake, so the round it starts sees the view as dirty.
		registration.MarkDirty();
		Wake();
	}

	private void InvalidateAllViews()
	{
		foreach (ViewRegistration registration in Volatile.Read(ref _views))
		{
			registration.MarkDirty();
		}

		Wake();
	}

	private void Detach(ViewRegistration registration)
	{
		ManualResetEventSlim released = new();
		using (_gate.EnterScope())
		{
			// Detaching twice, or after Dispose has cleared the list, does nothing.
			if (Array.IndexOf(_views, registration) < 0)
			{
				return;
			}

			_views = _views.Where(r => !ReferenceEquals(r, registration)).ToArray();
			registration.Unsubscribe();
			// The GPU resources are released on the render thread, and released is signalled when
			// that has run.
			_renderThreadDisposals.Enqueue(new DisposeAction(() =>
			{
				registration.ReleaseResources();
				released.Set();
			}));
			SceneEntry scene = registration.Scene;
			// The last view of a scene takes the scene with it: the commit subscription is dropped
			// now, and the bundles are freed on the render thread, with their bytes subtracted.
			if (--scene.ViewCount == 0)
			{
				_scenes.Remove(scene.Scene);
				scene.Scene.Committed -= OnSceneCommitted;
				_renderThreadDisposals.Enqueue(new DisposeAction(() => Interlocked.Add(ref _instanceBufferBytes, -scene.ReleaseResources())));
			}
		}

		Wake();
		// Off the render thread this blocks until the registration is released; on it, as from a FramePresented handler, releasing is left to the next round's work.
		if (!ReferenceEquals(Thread.CurrentThread, _renderThread))
		{
			released.Wait();
		}
	}

	private void OnSceneCommitted(Core.Scene scene)
	{
		// A commit only wakes the loop; the round takes the scene's changes and redraws the views
		// that can see them.
		Wake();
	}

	private void InvalidateViewsOf(SceneEntry entry)
	{
		foreach (ViewRegistration registration in Volatile.Read(ref _views))
		{
			if (ReferenceEquals(registration.Scene, entry))
			{
				registration.MarkDirty();
			}
		}

		Wake();
	}

	private void BuildSceneState(SceneEntry entry, SceneChangeFeed feed)
	{
		// Runs on the thread pool under the read lock, so the whole build happens on one device
		// and never during a replacement.
		_deviceLock.EnterReadLock();
		try
		{
			if (_disposing)
			{
				return;
			}

			SceneGpuState state;
			try
			{
				state = SceneGpuState.Build(_gpu.Device, feed.TakeChanges());
			}
			catch (Exception e) when (GpuDevice.IsDeviceLost(e))
			{
				// The woken render thread recovers, and ReplaceDevice builds this scene from a
				// reopened feed.
				Wake();
				return;
			}

			long stateBytes = state.ByteSize;
			// Fails when the scene was released or its feed was replaced meanwhile; the bundle is
			// then freed and its bytes are never counted.
			if (!entry.TryPublish(state, feed))
			{
				state.Dispose();
				return;
			}

			Interlocked.Add(ref _instanceBufferBytes, stateBytes);
			// The views of the scene are marked so that the new bundle is drawn next round.
			InvalidateViewsOf(entry);
		}
		finally
		{
			_deviceLock.ExitReadLock();
		}
	}

	private void RenderLoop()
	{
		List<ViewRegistration> dirty = [];
		List<SubmittedFrame> submitted = [];
		Exception failure = null;
		while (true)
		{
			// One round per wake; signals that arrive during a round leave the event set and start
			// another.
			_wake.WaitOne();
			if (_disposing)
			{
				return;
			}

			// After a failure no more drawing happens: each wake only runs queued releases, fails
			// captures and answers picks empty.
			if (failure != null)
			{
				Drain(failure);
				continue;
			}

			try
			{
				try
				{
					RenderRound(dirty, submitted);
				}
				catch (Exception e) when (GpuDevice.IsDeviceLost(e) || _gpu.IsRemoved)
				{
					// A lost device is recovered below.
				}

				// A removed device is reported with its reason on this thread, then replaced.
				if (_gpu.IsRemoved)
				{
					DeviceLost?.Invoke(_gpu.RemovedReason);
					RecoverDevice();
				}
			}
			catch (Exception e)
			{
				// Any other exception stops drawing for good. Failed is raised on the thread pool,
				// so a handler may dispose the engine, which it could not do on this thread.
				failure = e;
				ThreadPool.QueueUserWorkItem(_ => Failed?.Invoke(e));
				Drain(e);
			}
		}
	}

	private void Drain(Exception failure)
	{
		DisposeQueued();
		foreach (ViewRegistration registration in Volatile.Read(ref _views))
		{
			if (registration.Presenter is ImageCapture capture)
			{
				capture.Abandon(new InvalidOperationException("The engine stopped drawing after a failure.", failure));
				// On the render thread Detach does not wait: it queues the release and wakes the
				// loop, so the next Drain frees the registration.
				Detach(registration);
			}
		}

		while (_picks.TryDequeue(out PickRequest queued))
		{
			queued.Result.TrySetResult([]);
		}
	}

	private void DisposeQueued()
	{
		while (_renderThreadDisposals.TryDequeue(out IDisposable disposal))
		{
			disposal.Dispose();
		}
	}

	private void RenderRound(List<ViewRegistration> dirty, List<SubmittedFrame> submitted)
	{
		// The list is kept between rounds, so here it still holds the previous round's views.
		foreach (ViewRegistration registration in dirty)
		{
			// In case an earlier round threw before its placement pass finished.
			registration.Labels.Abandon();
		}

		// Frees detached views and released meshes before the round reads _views.
		DisposeQueued();
		_labelPass.BeginRound();
		ViewRegistration[] views = Volatile.Read(ref _views);
		dirty.Clear();
		foreach (ViewRegistration registration in views)
		{
			// Views dirty at this point are taken; a view marked later in the round waits for the
			// next one.
			if (registration.TakeDirty())
			{
				dirty.Add(registration);
			}
		}

		GpuDevice gpu = _gpu;
		_round++;
		foreach (ViewRegistration registration in views)
		{
			SceneEntry scene = registration.Scene;
			// Views can share a scene; AppliedRound makes its changes apply once per round.
			if (scene.AppliedRound != _round)
			{
				scene.AppliedRound = _round;
				scene.ApplyChanges(gpu, ref _instanceBufferBytes);
				KeepBvhTight(scene);
			}
		}

		// Material pipelines that no current bundle uses, and overlay labels that no view needs,
		// are released before drawing.
		gpu.Pipelines.ReleaseUnused(IsShown, views);
		gpu.Pipelines.ReleaseUnusedOverlayLabels(ShowsOverlayLabels, views);
		// Glyphs added to the atlas since the last upload, for example by text meshes built on
		// other threads, reach the GPU before any view draws.
		_distanceAtlas.Upload(gpu.Device, gpu.Context);
		foreach (ViewRegistration registration in views)
		{
			// A view that is not yet dirty joins when this round's changes touch what it showed or
			// would show.
			if (!dirty.Contains(registration) && registration.Scene.ShowsAChange(registration.Visibility, registration.View.Filter))
			{
				dirty.Add(registration);
			}
		}

		submitted.Clear();
		FrameSettings settings = new(Volatile.Read(ref _sampleCount), _softLineEdges, _snapLabelsToPixels, Volatile.Read(ref _notice)?.Shaped,
			Volatile.Read(ref _watermark)?.Sizes);
		long roundStart = Stopwatch.GetTimestamp();
		// Every dirty view's inputs are captured, and its label placement started, before any view
		// is drawn.
		foreach (ViewRegistration registration in dirty)
		{
			registration.Frame = FrameOf(registration, settings);
		}

		foreach (ViewRegistration registration in dirty)
		{
			long submitStart = Stopwatch.GetTimestamp();
			DrawResult result = Draw(gpu, registration, settings, out FrameCounts counts);
			registration.Frame = null;
			// A busy presenter leaves the view dirty for the next round; a skipped view (empty
			// size or no bundle yet) is not marked again.
			if (result == DrawResult.PresenterBusy)
			{
				registration.MarkDirty();
			}
			else if (result == DrawResult.Submitted)
			{
				submitted.Add(new SubmittedFrame(registration, Stopwatch.GetElapsedTime(submitStart).TotalMilliseconds, counts));
			}
		}

		// Waiting comes after all submissions, so the GPU work for several views overlaps before
		// the first wait.
		foreach (SubmittedFrame frame in submitted)
		{
			long waitStart = Stopwatch.GetTimestamp();
			frame.Registration.GpuDone.WaitOne();
			frame.Registration.Presenter.Complete(gpu.Context);
			if (frame.Registration.Presenter is ImageCapture)
			{
				// A capture is one-shot.
				Detach(frame.Registration);
				continue;
			}

			FrameCounts counts = frame.Counts;
			// Submit is the CPU time spent in Draw, complete is the GPU wait plus Complete, and
			// the last figure runs from the round's start to now.
			FrameTiming timing = new(frame.SubmitMilliseconds, Stopwatch.GetElapsedTime(waitStart).TotalMilliseconds,
				Stopwatch.GetElapsedTime(roundStart).TotalMilliseconds, counts.DrawCalls, counts.Triangles, counts.InstancesDrawn,
				counts.InstancesCulled, counts.CullMilliseconds)
			{
				LabelsDrawn = counts.LabelsDrawn,
				LabelMilliseconds = counts.LabelMilliseconds,
			};
			frame.Registration.AddFrame(timing);
			// Handlers run on the render thread; a Detach from there does not block, and Dispose
			// throws.
			FramePresented?.Invoke(frame.Registration.View, timing);
		}

		// Picks follow drawing, so they use the LastFrame just drawn and the bundles applied this
		// round.
		PickAll(gpu, views);
		PublishMemory(gpu, views);
	}

	/// <summary>Recomposes the GPU memory reported by the engine from the pieces each part owns.</summary>
	private void PublishMemory(GpuDevice gpu, ViewRegistration[] views)
	{
		GpuMemory memory = new()
		{
			Picking = _pickTarget.ByteSize + _pickDrawList.ByteSize,
			Labels = _labelPass.ByteSize,
			Text = _distanceAtlas.ByteSize,
			Overlays = gpu.Pipelines.OverlayLabelBytes,
			Materials = gpu.Pipelines.MaterialBytes
		};
		foreach (ViewRegistration registration in views)
		{
			GpuMemory view = registration.Memory;
			memory = memory with
			{
				Targets = memory.Targets + view.Targets,
				TransparencyTargets = memory.TransparencyTargets + view.TransparencyTargets,
				DrawLists = memory.DrawLists + view.DrawLists
			};
		}

		using (_statsGate.EnterScope())
		{
			_renderThreadMemory = memory;
		}
	}

	private void PickAll(GpuDevice gpu, ViewRegistration[] views)
	{
		// Each request is completed in the finally block, with no hits if Pick throws; the
		// exception still leaves the round, and later requests stay queued.
		while (_picks.TryDequeue(out PickRequest request))
		{
			IReadOnlyList<PickHit> hits = [];
			try
			{
				hits = Pick(gpu, views, request);
			}
			finally
			{
				request.Result.TrySetResult(hits);
			}
		}
	}

	private IReadOnlyList<PickHit> Pick(GpuDevice gpu, ViewRegistration[] views, PickRequest request)
	{
		ViewRegistration registration = Shown(views, request.View);
		// A view not yet drawn, or whose scene has no bundle, has nothing to pick.
		if (registration?.LastFrame is not { } frame || registration.Scene.Current is not { } scene)
		{
			return [];
		}

		// The range of view pixels the box reaches the middle of.
		(int left, int width) = PickSpan(request.Pixel.X, request.BoxPixels, frame.Size.Width);
		(int top, int height) = PickSpan(request.Pixel.Y, request.BoxPixels, frame.Size.Height);
		if (width == 0 || height == 0)
		{
			return [];
		}

		// Only the slots that reach the box, padded by how far a line is drawn beyond it.
		Vector2 linePad = new(scene.Visibility.LineReachPixels + 1);
		scene.Visibility.PickCandidates(registration.Visibility, frame.Camera, frame.Size,
			new Vector2(left, top) - linePad, new Vector2(left + width, top + height) + linePad, _pickVisibility);
		if (_pickVisibility.Count == 0)
		{
			return [];
		}

		ID3D11DeviceContext context = gpu.Context;
		_pickDrawList.Build(gpu.Device, context, scene, _pickVisibility);
		// The target is a square sized by the longer side of the box.
		_pickTarget.Ensure(gpu.Device, Math.Max(width, height));
		context.OMSetRenderTargets(_pickTarget.IdsView, _pickTarget.DepthView);
		context.ClearRenderTargetView(_pickTarget.IdsView, new Color4(0, 0, 0, 0));
		context.ClearDepthStencilView(_pickTarget.DepthView, DepthStencilClearFlags.Depth, 0, 0);
		// The viewport keeps the full view size but is shifted by the box's corner, so the view's
		// own projection applies and view pixel (left, top) lands on target pixel (0, 0).
		context.RSSetViewport(-left, -top, frame.Size.Width, frame.Size.Height, 0, 1);
		gpu.Pipelines.BindView(context, registration.Constants);
		_pickDrawList.Draw(context, scene, gpu.Pipelines, DrawPass.Pick, out _);
		context.ClearState();
		// Copied into a staging texture that the CPU can map.
		context.CopyResource(_pickTarget.Staging, _pickTarget.Ids);

		Dictionary<uint, (float Depth, float Ndc, int X, int Y)> best = [];
		// Each target pixel holds two 32-bit values: the slot plus one, with 0 for nothing drawn,
		// and the depth as float bits.
		int[] row = new int[2 * width];
		MappedSubresource mapped = context.Map(_pickTarget.Staging, 0, MapMode.Read);
		try
		{
			for (int y = 0; y < height; y++)
			{
				// Rows are RowPitch bytes apart; the offset is computed in long so a large pitch
				// times the row does not overflow int.
				Marshal.Copy(mapped.DataPointer + (nint)(y * (long)mapped.RowPitch), row, 0, row.Length);
				for (int x = 0; x < width; x++)
				{
					uint slot = (uint)row[2 * x];
					uint id = slot == 0 ? 0 : scene.Visibility.PickIdOf((int)slot - 1);
					if (id == 0)
					{
						continue;
					}

					float ndc = BitConverter.Int32BitsToSingle(row[2 * x + 1]);
					float distance = Vector2.DistanceSquared(new Vector2(left + x + 0.5f, top + y + 0.5f), request.Pixel);
					// For each pick id, the pixel nearest the cursor wins; the tuple's Depth field
					// holds that squared distance, not a depth.
					if (!best.TryGetValue(id, out (float Depth, float Ndc, int X, int Y) hit) || distance < hit.Depth)
					{
						best[id] = (distance, ndc, left + x, top + y);
					}
				}
			}
		}
		finally
		{
			context.Unmap(_pickTarget.Staging, 0);
		}

		// Each hit is unprojected at its pixel centre: pixel (10, 5) of a 200 × 100 view gives
		// clip x = 2 × 10.5 / 200 − 1 = −0.895 and y = 1 − 2 × 5.5 / 100 = 0.89, with the stored
		// depth as z. After dividing by w, the point is offset by the frame's origin.
		Matrix4x4.Invert(frame.ViewProjection, out Matrix4x4 clipToScene);
		List<PickHit> hits = [];
		// Hits come out nearest to the cursor first.
		hits.AddRange(best.OrderBy(hit => hit.Value.Depth).Select(hit =>
		{
			(float _, float ndc, int x, int y) = hit.Value;
			Vector4 clip = new(2 * (x + 0.5f) / frame.Size.Width - 1, 1 - 2 * (y + 0.5f) / frame.Size.Height, ndc, 1);
			Vector4 world = Vector4.Transform(clip, clipToScene);
			return new PickHit(hit.Key, frame.Origin + new Vector3D(world.X / world.W, world.Y / world.W, world.Z / world.W));
		}));
		return hits;
	}

	/// <summary>The pixels around a cursor a box of the given size covers, measured in view pixels: the range of view pixels the box
	/// reaches the middle of, which is the cursor's own pixel for a sub-pixel box.</summary>
	private static (int Start, int Count) PickSpan(float cursor, float box, int viewPixels)
	{
		// Pixel i's centre is at i + 0.5: cursor 10.3 with a 3-pixel box reaches 8.8 to 11.8 and
		// covers pixels 9 to 11, so start is 9 and count is 3.
		float start = MathF.Ceiling(cursor - box / 2 - 0.5f);
		float last = MathF.Ceiling(cursor + box / 2 - 0.5f) - 1;
		// A box too small to reach any pixel centre, such as 0.2 at cursor 10.3, falls back to the
		// cursor's own pixel, 10.
		if (last < start)
		{
			start = last = MathF.Floor(cursor);
		}

		// Clamped to the view. A box entirely outside, such as cursor −5 with box 3, gives (0, 0),
		// which Pick treats as no hits.
		start = MathF.Max(start, 0);
		last = MathF.Min(last, viewPixels - 1);
		return last < start ? (0, 0) : ((int)start, (int)(last - start) + 1);
	}

	private static ViewRegistration Shown(ViewRegistration[] views, View view)
	{
		// The view's registration that draws onto the screen, as opposed to one attached by the same view to render to an image.
		ViewRegistration last = null;
		// If a view is attached to the screen more than once, the last registration wins.
		foreach (ViewRegistration registration in views)
		{
			if (ReferenceEquals(registration.View, view) && registration.Presenter is not ImageCapture)
			{
				last = registration;
			}
		}

		return last;
	}

	private static bool ShowsOverlayLabels(object key, ViewRegistration[] views)
	{
		foreach (ViewRegistration registration in views)
		{
			View view = registration.View;
			// Overlay labels for a key stay while some view drawing a cube or axes maps to that
			// key; the keys are compared by reference.
			if ((view.ViewCube != null || view.OriginAxes > 0 || view.CornerAxes > 0) && OverlayLabels.KeyOf(view.ViewCube) == key)
			{
				return true;
			}
		}

		return false;
	}

	private static bool IsShown(Material material, ViewRegistration[] views)
	{
		foreach (ViewRegistration registration in views)
		{
			// A material stays while the current bundle of some attached view's scene uses it.
			if (registration.Scene.Current?.Uses(material) == true)
			{
				return true;
			}
		}

		return false;
	}

	private void KeepBvhTight(SceneEntry entry)
	{
		SceneGpuState state = entry.Current;
		if (state == null)
		{
			return;
		}

		// A rebuild finished on the thread pool is ended first and counted for the stats; a new
		// one then starts if the hierarchy has loosened.
		if (state.Visibility.EndRebuildIfDone())
		{
			Interlocked.Increment(ref _bvhRebuilds);
		}

		Action rebuild = state.Visibility.BeginRebuildIfLoose();
		if (rebuild != null)
		{
			QueueRebuild(rebuild);
		}
	}

	private void QueueRebuild(Action rebuild)
	{
		// The rebuild runs on the thread pool and then wakes the loop, so the next round can end
		// it.
		ThreadPool.QueueUserWorkItem(_ =>
		{
			rebuild();
			Wake();
		});
	}

	private void RecoverDevice()
	{
		while (!_disposing)
		{
			// Queued releases run on each attempt, so threads blocked in Detach are not held up by
			// recovery.
			DisposeQueued();
			// The lock keeps other threads off the device while it is replaced.
			_deviceLock.EnterWriteLock();
			try
			{
				if (_disposing)
				{
					return;
				}

				ReplaceDevice();
				break;
			}
			catch (Exception e) when (GpuDevice.IsDeviceLost(e) || e is AdapterUnavailableException)
			{
				// Retried after the delay below, with the lock released.
			}
			finally
			{
				_deviceLock.ExitWriteLock();
			}

			// The delay is spent without the lock, so callers and Dispose can take it between
			// attempts; Dispose ends the loop through _disposing.
			Thread.Sleep(RecoveryRetryDelay);
		}

		if (_disposing)
		{
			return;
		}

		// Every view is redrawn on the new device, and DeviceRecovered is raised on the render
		// thread.
		InvalidateAllViews();
		DeviceRecovered?.Invoke();
	}

	private void ReplaceDevice()
	{
		D3D11Program[] programs;
		lock (_programs)
		{
			programs = _programs.ToArray();
		}

		GpuDevice old = _gpu;
		// Recreated first, since building a replacement device is the one step that can still fail; on a failure nothing here has been freed yet.
		GpuDevice gpu = new(old.Adapter, programs);
		// Derived again from the request, since the new device may support other counts.
		Volatile.Write(ref _sampleCount, gpu.SupportedSampleCount(Volatile.Read(ref _requestedSampleCount)));
		SceneEntry[] scenes;
		using (_gate.EnterScope())
		{
			scenes = _scenes.Values.ToArray();
		}

		foreach (ViewRegistration registration in Volatile.Read(ref _views))
		{
			registration.ReleaseGpuResources();
			// Reset so that a signal left over from the lost device cannot release the next wait
			// early.
			registration.GpuDone.Reset();
		}

		foreach (SceneEntry scene in scenes)
		{
			// The bundles are freed and their bytes subtracted; the rebuilt ones are added back
			// below.
			Interlocked.Add(ref _instanceBufferBytes, -scene.ReleaseStates());
		}

		foreach ((D3D11Mesh mesh, byte _) in _meshes)
		{
			// Buffers made on the old device are freed before it is disposed, then uploaded again
			// on the new one.
			mesh.ReleaseBuffers();
		}

		_pickDrawList.ReleaseGpuResources();
		_pickTarget.ReleaseGpuResources();
		_labelPass.ReleaseGpuResources();
		_distanceAtlas.ReleasePages();
		old.Dispose();
		_gpu = gpu;
		foreach ((D3D11Mesh mesh, byte _) in _meshes)
		{
			mesh.Upload(gpu.Device);
		}

		foreach (SceneEntry scene in scenes)
		{
			// ReopenFeed makes a build still running against the old feed unable to publish. The
			// new bundle is built from the fresh feed in the same way BuildSceneState builds a
			// first one.
			SceneGpuState state = SceneGpuState.Build(gpu.Device, scene.ReopenFeed().TakeChanges());
			scene.Restore(state);
			Interlocked.Add(ref _instanceBufferBytes, state.ByteSize);
		}
	}

	private static FrameInputs? FrameOf(ViewRegistration registration, FrameSettings settings)
	{
		View view = registration.View;
		// A capture draws at its own size rather than at the view's size.
		PixelSize size = registration.Presenter is ImageCapture capture ? capture.Size : view.PixelSize;
		SceneGpuState scene = registration.Scene.Current;
		// Null makes Draw skip the view: either the view is empty or its scene's first bundle is
		// not built yet.
		if (size.IsEmpty || scene == null)
		{
			return null;
		}

		CameraState camera = view.Camera.State;
		CategoryMask filter = view.Filter;
		float dpiScale = view.DpiScale;
		Point3D origin = scene.Visibility.Origin;
		// Scene positions are relative to the bundle's origin, so the view matrix, labels and
		// picking all use that origin.
		Matrix4x4 projection = camera.GetProjectionMatrix(size.AspectRatio, scene.Visibility.Bounds, origin);
		Matrix4x4 viewProjection = camera.GetViewMatrix(origin) * projection;
		ViewLabelPlacement labels = registration.Labels;
		SceneLabels source = scene.Labels;
		LabelView labelView = new(viewProjection, origin, size, dpiScale, filter, settings.SnapLabels);
		// Placement starts here and is finished in Draw by Labels.Finish.
		labels.Start(source, in labelView);
		return new FrameInputs(scene, size, camera, view.ClipPlanes.Planes, filter, dpiScale, projection, viewProjection);
	}

	private DrawResult Draw(GpuDevice gpu, ViewRegistration registration, FrameSettings settings, out FrameCounts counts)
	{
		counts = default;
		if (registration.Frame is not { } frame)
		{
			return DrawResult.Skipped;
		}

		View view = registration.View;
		SceneGpuState scene = frame.Scene;
		PixelSize size = frame.Size;
		// Null means the presenter cannot take a frame now, and the round marks the view dirty
		// again.
		ID3D11Texture2D acquired = registration.Presenter.AcquireTarget(gpu.Device, size);
		if (acquired == null)
		{
			return DrawResult.PresenterBusy;
		}

		ID3D11DeviceContext context = gpu.Context;
		int sampleCount = registration.Presenter is ImageCapture
			? settings.SampleCount // A capture keeps all the samples the device offers.
			: ViewSamples(gpu.Adapter, settings.SampleCount);
		// Recreated only when the size or sample count differs from the last frame.
		registration.EnsureTargets(gpu.Device, size, sampleCount);
		bool multisampled = sampleCount > 1;

		CameraState camera = frame.Camera;
		IReadOnlyList<Plane3D> clipPlanes = frame.ClipPlanes;
		Matrix4x4 viewProjection = frame.ViewProjection;
		float dpiScale = frame.DpiScale;

		long cullStart = Stopwatch.GetTimestamp();
		// Culling and draw-list building are timed together as the frame's cull time.
		_cull.Cull(scene.Visibility, camera, size, frame.Filter, clipPlanes, registration.Visibility);
		registration.DrawList.Build(gpu.Device, context, scene, registration.Visibility);
		double cullMilliseconds = Stopwatch.GetElapsedTime(cullStart).TotalMilliseconds;
		Point3D origin = scene.Visibility.Origin;
		Bounds3 bounds = scene.Visibility.Bounds;
		Vector3 eyeScene = SceneSpace.Point(camera.Eye, origin);
		Matrix4x4.Invert(frame.Projection, out Matrix4x4 viewToClip);
		Vector3 forward = camera.Forward;
		// nearDepth is the distance along forward from the eye to the nearest face of the scene
		// bounds, and farDepth is the bounds' extent along forward, at least 1e-6. Bounds centred
		// 10 ahead and 4 deep along forward give near 8 and far 4.
		float nearDepth = Vector3.Dot(bounds.Center - eyeScene, forward) - Vector3.Dot(bounds.Size * 0.5f, Vector3.Abs(forward));
		float farDepth = MathF.Max(Vector3.Dot(bounds.Size, Vector3.Abs(forward)), 1e-6f);
		Matrix4x4 clipToScene = viewProjection;
		ViewBackground background = view.Background;
		// SceneDepth holds 1/far and −near/far, a linear map that takes near to 0 and near + far
		// to 1: with near 8 and far 4, depth 10 maps to 0.5. An orthographic camera passes a
		// direction (w 0) as Eye, a perspective camera its eye point (w 1).
		Pipelines.ViewConstants constants = new()
		{
			ViewProjection = clipToScene,
			Eye = camera.Projection == CameraProjection.Orthographic ? new Vector4(-camera.Forward, 0) : new Vector4(eyeScene, 1),
			ViewportSize = new Vector2(size.Width, size.Height),
			InverseProjection = viewToClip,
			SceneDepth = new Vector4(1 / farDepth, -nearDepth / farDepth, 0, 0),
			ClipPlaneCount = (uint)clipPlanes.Count,
			LineFringe = settings.SoftLineEdges ? 1 : 0,
			BackgroundTop = background.Top,
			BackgroundBottom = background.Bottom
		};
		// clipToScene holds the view-projection itself and sceneToClip its inverse. Transforming a
		// plane by the transpose of that inverse carries each scene-space plane into clip space.
		Matrix4x4.Invert(clipToScene, out Matrix4x4 sceneToClip);
		Matrix4x4 sceneToClipTransposed = Matrix4x4.Transpose(sceneToClip);
		for (int i = 0; i < clipPlanes.Count; i++)
		{
			System.Numerics.Plane plane = SceneSpace.Plane(clipPlanes[i], origin);
			constants.ClipPlanes[i] = Vector4.Transform(new Vector4(plane.Normal, plane.D), sceneToClipTransposed);
		}

		context.UpdateSubresource(ref constants, registration.Constants);
		// The last shown frame, which a pick reads back; the origin goes with the matrix that maps the pixel.
		registration.LastFrame = new ShownFrame(camera, size, viewProjection, origin);

		context.OMSetRenderTargets(registration.ColorView, registration.DepthView);
		context.RSSetViewport(0, 0, size.Width, size.Height, 0, 1);
		// Colour is cleared to the background's top colour; the gradient pass runs only when the
		// bottom colour differs.
		Vector4 clearTop = background.Top;
		context.ClearRenderTargetView(registration.ColorView, new Color4(clearTop.X, clearTop.Y, clearTop.Z, clearTop.W));
		context.ClearDepthStencilView(registration.DepthView, DepthStencilClearFlags.Depth, 0, 0);
		if (background.Bottom != clearTop)
		{
			gpu.Pipelines.DrawBackground(context, registration.Constants);
		}

		gpu.Pipelines.BindView(context, registration.Constants);
		if (_distanceAtlas.View is { } atlas)
		{
			gpu.Pipelines.BindGlyphFields(context, atlas);
		}

		int draws = registration.DrawList.Draw(context, scene, gpu.Pipelines, DrawPass.Solids, out long triangles);
		if (view.Outlines)
		{
			// Depth is unbound while the outlines read it, since Direct3D 11 does not let a
			// resource be read as a shader resource while it is bound as a writable depth target.
			// It is bound again for the lines.
			context.OMSetRenderTargets(registration.ColorView, null);
			gpu.Pipelines.DrawOutlines(context, registration.DepthResource, multisampled);
			context.OMSetRenderTargets(registration.ColorView, registration.DepthView);
		}

		gpu.Pipelines.BindLines(context);
		draws += registration.DrawList.Draw(context, scene, gpu.Pipelines, DrawPass.Lines, out long lineTriangles);
		triangles += lineTriangles;
		if (settings.SoftLineEdges)
		{
			// Fringes are drawn through the sRGB view of the same colour texture.
			context.OMSetRenderTargets(registration.ColorSrgbView, registration.DepthView);
			gpu.Pipelines.BindLineFringes(context);
			draws += registration.DrawList.Draw(context, scene, gpu.Pipelines, DrawPass.LineFringes, out long fringeTriangles);
			triangles += fringeTriangles;
		}

		if (registration.DrawList.HasTransparent)
		{
			registration.EnsureTransparencyTargets(gpu.Device, size, sampleCount);
			// Accumulation starts at 0 and revealage at 1; the composite then blends both into the
			// colour target, with depth unbound.
			context.ClearRenderTargetView(registration.TransparencyViews[0], new Color4(0, 0, 0, 0));
			context.ClearRenderTargetView(registration.TransparencyViews[1], new Color4(1, 1, 1, 1));
			context.OMSetRenderTargets(registration.TransparencyViews, registration.DepthView);
			gpu.Pipelines.BindTransparency(context);
			draws += registration.DrawList.Draw(context, scene, gpu.Pipelines, DrawPass.Transparent, out long transparentTriangles);
			triangles += transparentTriangles;
			context.OMSetRenderTargets(registration.ColorView, null);
			gpu.Pipelines.Composite(context, registration.Accumulation, registration.Revealage, multisampled);
		}

		List<PlacedLabel> placed = registration.Labels.Finish();
		ShapedText[] watermarkSizes = settings.Watermark;
		LabelPass.ScreenText? watermark = watermarkSizes == null ? null : WatermarkIn(watermarkSizes, size, dpiScale);
		ShapedText notice = settings.Notice;
		// The notice is drawn in the bottom-right corner of screen views only; captures leave it
		// out.
		LabelPass.ScreenText? corner = registration.Presenter is not ImageCapture && notice != null
			? new LabelPass.ScreenText(notice, NoticeStyle,
				LabelPlacement.InBottomRightCorner(notice, NoticeStyle, NoticeMargin, size, dpiScale))
			: null;
		long labelStart = Stopwatch.GetTimestamp();
		// The label pass reads depth as a shader resource, so only the colour target is bound.
		if (placed.Count > 0 || watermark != null || corner != null)
		{
			context.OMSetRenderTargets(registration.ColorView, null);
			draws += _labelPass.Draw(gpu, _shaper.Factory, _textGamma, scene.Labels, placed, watermark, corner, size, dpiScale, registration.DepthResource,
				multisampled, viewToClip);
		}

		double labelMilliseconds = registration.Labels.Milliseconds
		                           + Stopwatch.GetElapsedTime(labelStart).TotalMilliseconds;
		ViewCube viewCube = view.ViewCube;
		float originAxes = view.OriginAxes;
		float cornerAxes = view.CornerAxes;
		ViewRectangle rectangle = view.Rectangle;
		if (viewCube != null || originAxes > 0 || cornerAxes > 0 || rectangle != null)
		{
			gpu.Pipelines.DrawOverlay(context, registration.ColorView, registration.DepthView, viewCube, view.ViewCubeHighlight,
				view.ViewCubeHighlightColor, view.HasFocus, originAxes, cornerAxes, rectangle, camera, size, dpiScale, viewProjection, origin);
		}

		int drawn = registration.Visibility.Count;
		// Culled instances are the bundle's instances that this view's culling did not keep.
		counts = new FrameCounts(draws, triangles, drawn, scene.Visibility.Count - drawn, cullMilliseconds, placed.Count, labelMilliseconds);
		// The multisampled colour target is resolved into the presenter's texture, while a
		// single-sample one is copied.
		context.ClearState();
		if (multisampled)
		{
			context.ResolveSubresource(acquired, 0, registration.Color, 0, Format.B8G8R8A8_UNorm);
		}
		else
		{
			context.CopyResource(acquired, registration.Color);
		}

		nint handle = registration.GpuDone.SafeWaitHandle.DangerousGetHandle();
		// Signals GpuDone once the GPU has finished the commands submitted so far; RenderRound
		// waits on it before completing the presenter.
		gpu.Dxgi.EnqueueSetEvent(handle);
		return DrawResult.Submitted;
	}

	/// <summary>Picks the largest size that fills under 90 % of the view width, or its smallest if none does.</summary>
	private static LabelPass.ScreenText WatermarkIn(ShapedText[] sizes, PixelSize size, float dpiScale)
	{
		float widest = WatermarkWidthShare * size.Width;
		// Sizes run from largest to smallest, so the first one that fits is the largest. In a view
		// 1000 wide at dpiScale 1.5, that is the first whose width is under 600. If none fits, the
		// smallest is used.
		ShapedText shaped = Array.Find(sizes, sized => sized.Size.X * dpiScale < widest) ?? sizes[^1];
		Vector2 point = new(size.Width / 2f, size.Height * WatermarkCentreDown);
		return new LabelPass.ScreenText(shaped, WatermarkStyle, LabelPlacement.CentredOn(shaped, WatermarkStyle, point, dpiScale));
	}

	/// <summary>How many samples a view's own color and depth textures get; a software adapter gets one unless configured otherwise.</summary>
	private int ViewSamples(AdapterInfo adapter, int sampleCount)
	{
		return adapter.IsSoftware && !_multisampleViewsOnWarp ? 1 : sampleCount;
	}
}
