/*
 * Drives the renderer adapter end to end without a graphics device. A test Adapter wires a Scene,
 * a SceneWorkQueue, an AdapterContext over a CPU-only TestEngine, and a RendererManager whose
 * factory turns each BoxViewModel into a BoxRenderer. View model changes become queued scene work,
 * so each test awaits WaitForIdleAsync before it reads the scene, the engine counters or the
 * selection. TestEngine counts the meshes it builds and releases, which is how sharing by key and
 * release on removal are seen. The last two tests check the work queue on its own and the failure
 * report handed to an error handler and a renderer logger.
 */
using System.Numerics;
using PrideZa.AppErrorHandler;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using Xunit;

namespace Backend.Tests;

public class Part093RendererAdapterTests
{
    /// <summary>
    /// Shared by every view model and presentation setting made in these tests; its type declares
    /// no members of its own.
    /// </summary>
    private static readonly IIdeaStructuredLogger Logger = new TestLogger();

    [Fact]
    public async Task Scene_is_described_from_the_view_models_and_follows_their_changes()
    {
        // await using makes the queue's DisposeAsync run when the test leaves, through the
        // adapter's DisposeAsync.
        await using var adapter = new Adapter();
        var near = adapter.AddBox(new Point3D(0, 0, 0));
        var far = adapter.AddBox(new Point3D(10, 0, 0));
        // Both boxes are added before the manager is given the view model scene, so both renderers
        // come from this one call.
        adapter.Manager.SetViewModel(adapter.ViewModels);
        await adapter.Queue.WaitForIdleAsync();

        Assert.Equal(2, adapter.Manager.Count);
        // Each box has half size 1, so along X they span -1..1 and 9..11, and the scene bounds
        // join them to -1..11.
        Assert.Equal(new WorldBounds(new Point3D(-1, -1, -1), new Point3D(11, 1, 1)), adapter.Scene.Bounds);
        // Equal boxes share one mesh, built once, and each box gets a pick id of its own.
        Assert.Equal(1, adapter.Engine.Built);
        Assert.Equal(2, adapter.Scene.PickIdsOf(CategoryMask.All).Count);

        // Moving, resizing and hiding a view model describes its renderer again.
        far.LCS = CoordinateSystem.Default with { Origin = new Point3D(20, 0, 0) };
        // A half of 2 changes the mesh key, so a second mesh is built while far keeps the first;
        // on X near now spans -2..2 and far, moved to 20, spans 19..21, giving -2..21.
        near.Half = 2;
        await adapter.Queue.WaitForIdleAsync();
        Assert.Equal(new WorldBounds(new Point3D(-2, -2, -2), new Point3D(21, 2, 2)), adapter.Scene.Bounds);
        Assert.Equal(2, adapter.Engine.Built);
        // With near hidden, only far at 19..21 counts toward the visible bounds, back at half size
        // 1 on Y and Z.
        near.IsHidden = true;
        await adapter.Queue.WaitForIdleAsync();
        Assert.Equal(new WorldBounds(new Point3D(19, -1, -1), new Point3D(21, 1, 1)), adapter.Scene.VisibleBoundsOf(CategoryMask.All));
        // The layer is read by every renderer, so hiding it hides them all.
        adapter.ViewModels.DefaultLayer.Visible = false;
        await adapter.Queue.WaitForIdleAsync();
        Assert.True(adapter.Scene.VisibleBoundsOf(CategoryMask.All).IsEmpty);

        // A view model leaving the scene takes its instance and pick id with it, and a mesh nobody holds is released.
        adapter.ViewModels.DefaultLayer.Visible = true;
        await adapter.Queue.WaitForIdleAsync();
        // Near is still hidden, so far's id is the only pick id the scene reports, and Single
        // depends on that.
        var farId = adapter.Scene.PickIdsOf(CategoryMask.All).Single();
        adapter.ViewModels.RemoveViewModelEntity(near);
        await adapter.Queue.WaitForIdleAsync();
        Assert.Equal(new WorldBounds(new Point3D(19, -1, -1), new Point3D(21, 1, 1)), adapter.Scene.Bounds);
        Assert.Equal(1, adapter.Manager.Count);
        // Released counts only the half-2 mesh that near alone held; far still leases the half-1
        // mesh.
        Assert.Same(far, adapter.Context.Picked(farId));
        Assert.Equal(1, adapter.Engine.Released);
    }

    [Fact]
    public async Task Picks_through_the_view_select_and_highlight_the_view_models()
    {
        await using var adapter = new Adapter();
        var left = adapter.AddBox(new Point3D(-10, 0, 0));
        var right = adapter.AddBox(new Point3D(10, 0, 0));
        adapter.Manager.SetViewModel(adapter.ViewModels);
        await adapter.Queue.WaitForIdleAsync();
        // Looking straight down, 10 pixels a unit, the origin at pixel (200, 200).
        var view = new View(adapter.Scene, new Camera(new CameraState(new Point3D(0, 0, 0), 20f, -MathF.PI / 2, MathF.PI / 2,
            MathF.PI / 2, CameraProjection.Orthographic))) { PixelSize = new PixelSize(400, 400) };
        // Maps picks and pointer events onto the view model scene's selection and highlight; it is
        // disposed when the test ends.
        using var interactions = new ViewInteractions(adapter.Context, adapter.ViewModels);
        var doubleClicked = new List<ViewModel3DBase>();
        // Collects every view model that DoubleClicked reports, for the check after the double
        // click.
        interactions.DoubleClicked += doubleClicked.Add;

        // At 10 pixels a unit the left box, spanning -11..-9 on X and -1..1 on Y, covers pixels
        // 90..110 by 190..210, inside the 80..120 by 180..220 rectangle, so the selection becomes
        // left alone.
        interactions.Rectangle(view.PickRectangle(new Vector2(80, 180), new Vector2(120, 220), RectangleMode.Enclosed), false, false);
        Assert.Equal(new ViewModel3DBase[] { left }, adapter.ViewModels.Selection.SelectedItems);

        // The same trace puts the right box at pixels 290..310, so this rectangle holds only its
        // id, and Single fails if it picks anything else.
        var rightId = view.PickRectangle(new Vector2(280, 180), new Vector2(320, 220), RectangleMode.Enclosed).Single();
        // The hit point lies on the top face of the right box, at height 1.
        var hit = new PickHit(rightId, new Point3D(10, 0, 1));
        // With shift held, the clicked box is added to the selection rather than replacing it.
        interactions.Click(PointerButton.Left, [hit], shift: true, control: false);
        // OrderBy sorts false before true, so left comes first whatever order the selection keeps
        // them in.
        Assert.Equal(new ViewModel3DBase[] { left, right }, adapter.ViewModels.Selection.SelectedItems.OrderBy(item => item == right));
        interactions.DoubleClick(PointerButton.Left, [hit]);
        Assert.Equal(new ViewModel3DBase[] { right }, doubleClicked);

        // Hovering a hit highlights its view model, and hovering nothing clears the highlight
        // again.
        interactions.Hover(hit);
        Assert.True(right.IsHighlighted);
        interactions.Hover(null);
        Assert.False(right.IsHighlighted);
        // Escape clears the two-item selection built up above.
        interactions.EscapePressed(false, false);
        Assert.Empty(adapter.ViewModels.Selection.SelectedItems);
    }

    [Fact]
    public async Task Camera_reset_fits_the_views_once_the_scene_work_is_done()
    {
        await using var adapter = new Adapter();
        adapter.AddBox(new Point3D(0, 0, 0));
        adapter.AddBox(new Point3D(10, 0, 0));
        // The camera starts at (100, 0, 0), away from the boxes, so the reset has to move it.
        var view = new View(adapter.Scene, new Camera(new CameraState(new Point3D(100, 0, 0), 1f, 0.5f, 0.3f, MathF.PI / 4)))
        {
            PixelSize = new PixelSize(400, 300),
        };
        // The reset waits on the same queue that carries the scene work, which is how it can wait
        // for the boxes to be described.
        using var reset = new CameraReset(adapter.Queue, [view]);
        // Continuations run asynchronously, so the await below does not resume on the thread that
        // raises Ended.
        var ended = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);
        reset.Ended += ended.SetResult;

        // The reset is requested before the manager sees the view models, so the fit has to follow
        // the scene work queued after it to cover both boxes.
        reset.Request();
        adapter.Manager.SetViewModel(adapter.ViewModels);

        // Ended hands over a count that must be at least one; the ten-second cap makes a reset
        // that never ends fail the test.
        Assert.True(await ended.Task.WaitAsync(TimeSpan.FromSeconds(10)) >= 1);
        // The boxes fill the view along its tighter dimension, without leaving it.
        var state = view.Camera.State;
        var origin = new Point3D(0, 0, 0);
        // View times projection, both built about the origin, maps a world point to clip space as
        // the view draws it.
        var screen = state.GetViewMatrix(origin) * state.GetProjectionMatrix(view.PixelSize.AspectRatio, Bounds3.Empty, origin);
        var bounds = adapter.Scene.Bounds;
        // Each corner index picks min or max per axis from its bits, 1 for X, 2 for Y and 4 for Z,
        // so corner 5 (binary 101) is (Max.X, Min.Y, Max.Z).
        var pixels = Enumerable.Range(0, 8).Select(corner => view.PixelSize.PixelOf(Vector4.Transform(new Vector4(
            (float)((corner & 1) == 0 ? bounds.Min.X : bounds.Max.X),
            (float)((corner & 2) == 0 ? bounds.Min.Y : bounds.Max.Y),
            (float)((corner & 4) == 0 ? bounds.Min.Z : bounds.Max.Z), 1), screen))).ToArray();
        // The extreme pixels of the eight projected corners give the screen rectangle of the whole
        // scene.
        var min = pixels.Aggregate(Vector2.Min);
        var max = pixels.Aggregate(Vector2.Max);
        // No corner may fall outside the 400 by 300 view.
        Assert.True(min.X >= 0 && min.Y >= 0 && max.X <= 400 && max.Y <= 300, $"{min} {max}");
        // At least one side must exceed 95 percent, that is over 380 of 400 pixels wide or over
        // 285 of 300 high.
        Assert.True(max.X - min.X > 0.95f * 400 || max.Y - min.Y > 0.95f * 300, $"{min} {max}");
    }

    [Fact]
    public async Task Work_queue_replaces_queued_work_by_key_and_carries_on_after_a_failure()
    {
        // A queue over a fresh empty scene, with nothing from the adapter involved.
        await using var queue = new SceneWorkQueue(new Scene(), new QueueBatches(2, TimeSpan.Zero));
        using var gate = new ManualResetEventSlim();
        var ran = new List<string>();
        var failures = new List<Exception>();
        queue.Failed += failures.Add;

        // This item blocks on the gate and holds the queue busy, so the items after it stay queued
        // and can be replaced.
        queue.Add("block", _ => gate.Wait());
        queue.Add("a", _ => ran.Add("first"));
        // Same key as the item before it, so it replaces "first" while both wait; only "second"
        // runs.
        queue.Add("a", _ => ran.Add("second"));
        // The throwing item is reported through Failed and the stats, and the queue goes on to
        // "c".
        queue.Add("b", _ => throw new InvalidOperationException("broken"));
        queue.Add("c", _ => ran.Add("third"));
        Assert.True(queue.IsBusy);
        // Opening the gate lets the queue drain; WaitForIdleAsync returns once everything has run.
        gate.Set();
        await queue.WaitForIdleAsync();

        Assert.Equal(new[] { "second", "third" }, ran);
        Assert.Equal("broken", Assert.Single(failures).Message);
        Assert.Equal(1, queue.Stats.Failures);
        Assert.Same(failures[0], queue.Stats.FirstFailure);
        Assert.False(queue.IsBusy);
    }

    [Fact]
    public async Task Failure_report_wraps_the_failure_with_the_switch_hint_and_hands_it_on()
    {
        var failure = new InvalidOperationException("no device");
        // Builds the report around the start failure; nothing is logged or handed on until
        // ReportAsync.
        var report = RendererFailureReport.StartFailed(failure);
        var handler = new RecordingErrorHandler();
        var logger = new RecordingRendererLogger();

        // ReportAsync logs the failure's type to the renderer logger and passes the wrapped
        // exception to the handler's critical path, as the assertions below show.
        await report.ReportAsync(() => handler, null, logger);

        // The wrapper keeps the original exception as its inner exception and names the 3D scene
        // settings section in its message.
        Assert.Same(failure, report.Reported.InnerException);
        Assert.Contains(PrideZa.Translation.Resources.SharedSettingTree_Section_3DScene, report.Reported.Message);
        // The logger receives the failure's full type name, not its message.
        Assert.Equal(new[] { "start failed: System.InvalidOperationException" }, logger.Events);
        Assert.Same(report.Reported, handler.Critical);
        // Read from the parameters the critical handler received.
        Assert.True(handler.Parameters.ShowDialogUnderInvisibleWindow);
        Assert.Equal("RendererStartFailed", handler.Message);
        // No notice while the engine runs on hardware; running on software with hardware
        // acceleration off gives the matching notice.
        Assert.Null(SoftwareRenderingNotice.For(engineOnSoftware: false, hardwareAcceleration: true));
        Assert.Equal(PrideZa.Translation.Resources.IdeaRenderer_Notice_HardwareAccelerationOff,
            SoftwareRenderingNotice.For(engineOnSoftware: true, hardwareAcceleration: false));
    }

    /// <summary>The adapter as a scene view sets it up: scene, queue, context, change list and renderer manager.</summary>
    private sealed class Adapter : IAsyncDisposable
    {
        public Adapter()
        {
            // Scene and Engine come from property initializers, which run before this body, so
            // both exist when the queue and the context are made.
            Queue = new SceneWorkQueue(Scene, QueueBatches.Default);
            Context = new AdapterContext(Engine, Queue, new PresentationSettingsViewModel(Logger));
            // The factory returns null for any view model that is not a box, and every box
            // renderer shares the one context and change list.
            Manager = new RendererManager(viewModel => viewModel is BoxViewModel box ? new BoxRenderer(Context, Changes, box) : null);
        }

        public Scene Scene { get; } = new();
        public TestEngine Engine { get; } = new();
        public SceneWorkQueue Queue { get; }
        public AdapterContext Context { get; }
        public ChangeList Changes { get; } = new();
        public RendererManager Manager { get; }
        public TestScene ViewModels { get; } = new();

        public BoxViewModel AddBox(Point3D origin)
        {
            // The origin is set through the view model's coordinate system; Half keeps its default
            // of 1.
            var box = new BoxViewModel(ViewModels) { LCS = CoordinateSystem.Default with { Origin = origin } };
            ViewModels.AddViewModelEntity(box);
            return box;
        }

        public ValueTask DisposeAsync() => Queue.DisposeAsync();
    }

    /// <summary>A renderer of the kind the model coordinator writes: one box part, keyed on its size.</summary>
    private sealed class BoxRenderer(AdapterContext context, ChangeList changes, BoxViewModel viewModel)
        : DescribedRendererBase<BoxViewModel>(context, changes, viewModel)
    {
        protected override void Describe(Description description)
        {
            // Read once so the mesh key and the mesh size agree.
            var half = ViewModel.Half;
            var key = new MeshKeyBuilder("box");
            // The half size goes into the key at Meshes.KeyStep, so boxes of equal half get equal
            // keys and share one mesh, as the first test counts.
            key.Add(half, Meshes.KeyStep);
            // The build callback makes a box from -size to size on each axis, so a half of 1 gives
            // a cube of side 2.
            description.Part(0, key.Build(), half,
                size => Meshes.ToMeshData(Primitives.Box(new Point3D(-size, -size, -size), new Point3D(size, size, size), 1)),
                CoordinateSystem.Default, new Vector4(0.8f, 0.8f, 0.8f, 1f), CategoryMask.Of(0), Material.Lit,
                SizeOnScreen.Default, pickable: true, wanted: true);
        }
    }

    private sealed class BoxViewModel(ISceneViewModel3D scene) : ViewModel3DBase(scene, Part093RendererAdapterTests.Logger)
    {
        private double _half = 1;

        public double Half
        {
            get => _half;
            // Goes through SetProperty so the change is announced; the first test relies on a new
            // Half being described again.
            set => SetProperty(ref _half, value);
        }
    }

    private sealed class TestScene() : SceneViewModel3DBase(Part093RendererAdapterTests.Logger);

    /// <summary>An engine without a device: the meshes are kept on the CPU, shared by key while leased.</summary>
    private sealed class TestEngine : Engine
    {
        /// <summary>
        /// One mesh per key; an entry stays until its mesh reports release.
        /// </summary>
        private readonly Dictionary<MeshKey, TestMesh> _meshes = new();

        public int Built { get; private set; }
        public int Released { get; private set; }

        /// <summary>
        /// Under the lock, a held mesh is reused only if it can still be leased; otherwise a new
        /// mesh is built, replaces the entry and is counted in Built, so the two equal boxes of the
        /// first test give Built 1.
        /// </summary>
        public override MeshLease GetOrCreateMesh(MeshKey key, Func<MeshData> build)
        {
            lock (_meshes)
            {
                if (_meshes.TryGetValue(key, out var held) && held.Lease() is { } lease)
                    return lease;
                var mesh = new TestMesh(build(), this, key);
                _meshes[key] = mesh;
                Built++;
                return mesh.Lease();
            }
        }

        /// <summary>
        /// Width is 0.6 of the size per character and height is the size: five characters at size
        /// 10 give 30 by 10.
        /// </summary>
        public override ShapedText ShapeText(string text, TextFormat format) =>
            new TestText(new Vector2(text.Length * format.Size * 0.6f, format.Size), this);

        /// <summary>
        /// One triangle spanning the shaped width and the requested height, facing +Z.
        /// </summary>
        public override MeshData BuildTextMesh(ShapedText text, float height, TextAnchor anchor) =>
            new([new(0, 0, 0), new(text.Size.X, 0, 0), new(0, height, 0)], [Vector3.UnitZ, Vector3.UnitZ, Vector3.UnitZ], [0, 1, 2]);

        private void Release(TestMesh mesh)
        {
            lock (_meshes)
            {
                // Called from a mesh's OnReleased; it removes the entry by key and counts the
                // release, under the same lock as GetOrCreateMesh.
                Released++;
                _meshes.Remove(mesh.Key);
            }
        }

        private sealed class TestMesh(MeshData data, TestEngine engine, MeshKey key) : Mesh(data, engine)
        {
            public MeshKey Key => key;

            /// <summary>
            /// May yield no lease, which GetOrCreateMesh takes as a sign to build the mesh again.
            /// </summary>
            public MeshLease Lease() => TryLease();

            protected override void OnReleased() => engine.Release(this);
        }

        private sealed class TestText(Vector2 size, object owner) : ShapedText(size, owner);
    }

    private sealed class RecordingErrorHandler : IErrorHandler
    {
        public Exception Critical { get; private set; }
        public string Message { get; private set; }
        public ErrorHandlingParameters Parameters { get; private set; }

        /// <summary>
        /// Throws, so a report sent down the non-critical path fails the test.
        /// </summary>
        public Task HandleErrorAsync(IIdeaLogger logger, Exception exception, string message, string details = null,
            ErrorHandlingParameters parameters = null) => throw new InvalidOperationException("Not critical.");

        /// <summary>
        /// Records what the critical path received, for the assertions.
        /// </summary>
        public Task HandleCriticalAsync(IIdeaLogger logger, Exception exception, string message, string details = null,
            ErrorHandlingParameters parameters = null)
        {
            (Critical, Message, Parameters) = (exception, message, parameters);
            return Task.CompletedTask;
        }
    }

    private sealed class RecordingRendererLogger : IRendererLogger
    {
        /// <summary>
        /// Each call appends one line prefixed with its event, so order and content are compared
        /// whole.
        /// </summary>
        public List<string> Events { get; } = new();
        public void RendererChosen(string name) => Events.Add("chosen: " + name);
        public void RendererStartFailed(string failureType) => Events.Add("start failed: " + failureType);
        public void RenderingStopped(string failureType) => Events.Add("stopped: " + failureType);
    }

    private sealed class TestLogger : IIdeaStructuredLogger
    {
    }
}
