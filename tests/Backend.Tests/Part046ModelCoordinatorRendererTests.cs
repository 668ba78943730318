/*
 * Drives the model-coordinator 3D scenes (source, design and mapping) against a test engine with
 * no device, and checks what they draw through the bounds of their visible geometry and the texts
 * of their visible labels. Each test builds scene view models from the shared settings objects,
 * adds entities to them, then waits in Idle until the scene reports it is no longer busy before it
 * asserts anything. Labels are read back by opening a change feed on a view's scene and turning
 * each shaped text back into its string through TestEngine, which records every text it shapes.
 * TestLogger collects scene-work exceptions, and most tests end by requiring that none were
 * logged.
 */
using System.Numerics;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Scenes;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Mapping;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;
using PrideZa.ModelCoordinator.Renderer;
using PrideZa.ModelCoordinator.Renderer.Design;
using PrideZa.ModelCoordinator.Renderer.Mapping;
using PrideZa.ModelCoordinator.Renderer.Source;
using PrideZa.ModelCoordinator.Translations;
using Xunit;

namespace Backend.Tests;

public class Part046ModelCoordinatorRendererTests
{
    /// <summary>
    /// Only scene-work failures are kept here. xUnit creates a new instance of the class for each
    /// test, so every test starts with an empty list.
    /// </summary>
    private readonly TestLogger _logger = new();
    private readonly TestEngine _engine = new();
    /// <summary>
    /// Handed to every scene constructor. The tests never read it themselves.
    /// </summary>
    private readonly ChangeList _changes = new();
    /// <summary>
    /// The settings objects are shared between scene view models, scenes and the toolbar. Changing
    /// a flag on one of them, as the camera-sync test does, affects every holder.
    /// </summary>
    private readonly SceneSettingsViewModel _settings;
    private readonly InternalForcesSettingsViewModel _forces;
    private readonly PresentationSettingsViewModel _presentation;

    public Part046ModelCoordinatorRendererTests()
    {
        // Each settings object needs _logger, and a field initializer cannot refer to another
        // instance field, so they are built here.
        _settings = new SceneSettingsViewModel(_logger);
        _forces = new InternalForcesSettingsViewModel(_logger);
        _presentation = new PresentationSettingsViewModel(_logger);
    }

    [Fact]
    public async Task Source_scene_shows_the_physical_and_analytical_models_with_force_diagrams_and_linked_cameras()
    {
        var cad = new ModelCoordinatorSourcePhysicalSceneViewModel3D(_settings, _forces, _logger);
        var analytical = new ModelCoordinatorSourceAnalyticalSceneViewModel3D(_settings, _forces, _logger);
        // The selection spans both scene models, so a pick in any view can select in either one.
        // `await using` disposes the scene asynchronously when the test ends.
        await using var scene = new SourceScene(_engine, _changes, cad, analytical, _presentation, new SceneSelection([cad, analytical]), _logger);

        // Section() is 0.2 by 0.4, so this member, running along x from 0 to 5, is expected to
        // fill y ±0.1 and z ±0.2.
        var physical = new SourcePhysicalMember1DViewModel3D(cad, _logger)
        {
            Name = "B1",
            Segments = [new SourcePhysicalMemberSegmentViewModel3D(Line(0, 5), Section(), Section())],
        };
        cad.AddViewModelEntity(physical);
        var element = new SourceAnalyticalElement1DInternalForcesViewModel3D(Line(0, 5));
        // The origin at y = 10 moves the analytical member to y 9.9 to 10.1, clear of the physical
        // one. Each view's bounds therefore show which of the two members it draws.
        var member = new SourceAnalyticalMember1DViewModel3D(analytical, _logger)
        {
            Name = "M1",
            LCS = CoordinateSystem.Default with { Origin = new Point3D(0, 10, 0) },
            Segments = [new SourceAnalyticalMemberSegmentViewModel3D(Line(0, 5), Section(), Section())],
            ReferenceLine = new PolyLine3D([Line(0, 5)]),
            ElementForces = [element],
        };
        // The diagram entity draws nothing until a loading is selected and a force type is
        // displayed, which happens further down.
        var diagrams = new SourceInternalForcesGlobalViewModel3D(analytical, _logger);
        analytical.AddViewModelEntities([member, diagrams]);
        await Idle(scene);

        // The CAD view draws the physical member only, the analytical view the analytical one, the combined view both.
        Assert.Equal(new WorldBounds(new Point3D(0, -0.1, -0.2), new Point3D(5, 0.1, 0.2)), Visible(scene.Cad), new BoundsComparer());
        Assert.Equal(new WorldBounds(new Point3D(0, 9.9, -0.2), new Point3D(5, 10.1, 0.2)), Visible(scene.Fea), new BoundsComparer());
        // The combined view takes the union: y runs from the physical member's -0.1 to the
        // analytical member's 10.1.
        Assert.Equal(new WorldBounds(new Point3D(0, -0.1, -0.2), new Point3D(5, 10.1, 0.2)), Visible(scene.Both), new BoundsComparer());
        Assert.Contains("B1", Labels(scene.Cad));

        // My under the selected loading, largest at mid-span: its diagram is drawn 1 m out along local z.
        var loading = Guid.NewGuid();
        // The values peak at 4000 at position 0.5. The label shows that peak as 4 kNm, so the
        // value is read as N·m.
        element.Set(loading, new InternalForcesOfLoading([new InternalForceViewModel(InternalForceType.My, LoadAxis.Y,
            [new ForceElementViewModel(0, 0), new ForceElementViewModel(0.5, 4000), new ForceElementViewModel(1, 0)])]));
        // The loading and the displayed force type are both set before the Idle that follows, so
        // the scene rebuilds the diagram once with both in place.
        diagrams.SelectedLoadingId = loading;
        _forces.DisplayedInternalForces = InternalForceType.My;
        await Idle(scene);
        // The member body reaches only z = 0.2, so a maximum of 1.0 can only come from the
        // diagram.
        Assert.Equal(1.0, Visible(scene.Fea).Max.Z, 6);
        Assert.Contains("4 kNm", Labels(scene.Fea));

        // Linking the cameras gives every view the camera of the view linked from; unlinking gives each its own again.
        scene.LinkCamerasFrom(scene.Fea);
        Assert.True(_settings.SourceCamerasSynchronized);
        Assert.Same(scene.Fea.View.Camera, scene.Cad.View.Camera);
        Assert.Same(scene.Fea.View.Camera, scene.Both.View.Camera);
        // The flag is cleared through the settings object, not through the scene, and the cameras
        // must still come apart.
        _settings.SourceCamerasSynchronized = false;
        Assert.NotSame(scene.Fea.View.Camera, scene.Cad.View.Camera);
        Assert.Empty(_logger.Failures);
    }

    [Fact]
    public async Task Design_scene_draws_members_connections_and_parts_with_their_cuts()
    {
        var design = new ModelCoordinatorDesignSceneViewModel3D(_settings, _forces, _logger);
        await using var scene = new DesignScene(_engine, _changes, design, _presentation, _logger);

        // The member starts 0.1 short of an end plate 0.02 thick, which cuts it by its face: the member is stretched to meet the face.
        var endPlate = new PlateViewModel3D(design, Rectangle(0.6, 0.6), 0.02, _logger)
        {
            LCS = new CoordinateSystem { Origin = new Point3D(-0.1, 0, 0), AxisX = new(0, 1, 0), AxisY = new(0, 0, 1), AxisZ = new(1, 0, 0) },
        };
        // Line(0, 4) on its own would give a minimum x of 0. The plate cut is what moves that
        // minimum to the -0.09 asserted below.
        var member = new DesignMember1DViewModel3D(design, _logger)
        {
            Name = "B1",
            Segments = [new DesignMemberSegmentViewModel3D(Line(0, 4), Section(), Section())],
            Cuts = [new PlateCutOperation(endPlate, CutMethod.SurfaceOfCuttingPlate)],
        };
        // The connection sits at the member's far end, x = 4, inside the extent that the plate at
        // x = 10 sets.
        var connection = new DesignConnectionViewModel3D(design, _logger)
        {
            Name = "C1",
            LCS = CoordinateSystem.Default with { Origin = new Point3D(4, 0, 0) },
            ConnectedMembers = [member],
            CalculationStatus = CalculationStatus.Running,
            CalculationProgressPercent = 40,
        };
        // The bolt positions are relative to the grid's origin at x = 4, so both bolts sit at y
        // ±0.05 by the connection.
        var bolts = new BoltGridViewModel3D(design, _logger)
        {
            LCS = CoordinateSystem.Default with { Origin = new Point3D(4, 0, 0) },
            Positions = [new Point3D(0, 0.05, 0), new Point3D(0, -0.05, 0)],
            Diameter = 0.016, Length = 0.04, HeadDiameter = 0.03, HeadHeight = 0.01, NutThickness = 0.013,
        };
        // A plate centred at x = 10, cut by the work plane x = 10: the half beyond it goes.
        var plate = new PlateViewModel3D(design, Rectangle(0.2, 0.2), 0.02, _logger)
        {
            Name = "P1",
            LCS = CoordinateSystem.Default with { Origin = new Point3D(10, 0, 0) },
            Cuts = [new WorkPlaneCutOperation(new Point3D(10, 0, 0), new Vector3D(1, 0, 0))],
        };
        // endPlate is not added here. It only takes part as the cutter named in the member's Cuts.
        design.AddViewModelEntities([member, connection, bolts, plate]);
        await Idle(scene);

        Assert.True(scene.View.Draws(member));
        Assert.True(scene.View.Draws(connection));
        Assert.True(scene.View.Draws(bolts));
        Assert.True(scene.View.Draws(plate));
        // Plate P1 is 0.2 wide around x = 10 and would reach 10.1. The work-plane cut at x = 10
        // removes the half beyond, leaving exactly 10.
        Assert.Equal(10.0, Visible(scene.View).Max.X, 6);
        // The plate's origin is at -0.1 and it is 0.02 thick. -0.09 lies 0.01 from that origin
        // toward the member, which is where the member is expected to end after being stretched.
        Assert.Equal(-0.09, Visible(scene.View).Min.X, 6);
        // A running calculation shows its progress by the connection's name.
        Assert.Contains("C1   40%", Labels(scene.View));
        Assert.Empty(_logger.Failures);
    }

    [Fact]
    public async Task Real_shape_cut_by_a_round_plate_cuts_by_the_box_around_its_arcs()
    {
        var design = new ModelCoordinatorDesignSceneViewModel3D(_settings, _forces, _logger);
        await using var scene = new DesignScene(_engine, _changes, design, _presentation, _logger);

        // A disc of radius 0.2 centred at x = 0.3, drawn as two half arcs: its box spans x 0.1 to 0.5.
        Point2D east = new(0.2, 0), west = new(-0.2, 0);
        // The two arcs, east to west and back, close a full circle of radius 0.2 around the
        // plate's origin at x = 0.3.
        var disc = new PlateViewModel3D(design, new Region2D(new PolyLine2D([new ArcSegment2D(east, new(0, 0.2), west), new ArcSegment2D(west, new(0, -0.2), east)])), 0.1, _logger)
        {
            LCS = CoordinateSystem.Default with { Origin = new Point3D(0.3, 0, 0) },
        };
        // A plate 0.4 wide and 0.2 high around the origin: the box takes its part beyond x = 0.1.
        var plate = new PlateViewModel3D(design, Rectangle(0.4, 0.2), 0.02, _logger)
        {
            Name = "P1",
            Cuts = [new PlateCutOperation(disc, CutMethod.RealShape)],
        };
        // Only the cut plate is added. The disc acts solely as the cutter.
        design.AddViewModelEntity(plate);
        await Idle(scene);

        Assert.True(scene.View.Draws(plate));
        // A cut along the circle itself would leave the plate's corners at y ±0.1 reaching x ≈
        // 0.127, which is 0.3 − √(0.2² − 0.1²). Getting exactly 0.1 shows that the disc's bounding
        // box was used.
        Assert.Equal(0.1, Visible(scene.View).Max.X, 6);
        Assert.Empty(_logger.Failures);
    }

    [Fact]
    public async Task Mapping_scene_marks_the_member_ends_of_a_mapped_segment()
    {
        var physical = new ModelCoordinatorMappingPhysicalSceneViewModel3D(_settings, _forces, _logger);
        var analytical = new ModelCoordinatorMappingAnalyticalSceneViewModel3D(_settings, _forces, _logger);
        // Each side gets its own IsolationHandler, one for the physical view and one for the
        // analytical view.
        await using var scene = new MappingScene(_engine, _changes, physical, analytical, new IsolationHandler(_logger),
            new IsolationHandler(_logger), _presentation, new SceneSelection([physical, analytical]), _logger);

        // IsMemberStart marks this segment as starting its member, which is what the End1 label
        // checked below depends on. NormalizationDeltaEnd adds a stub from 3 to 3.5 at the
        // segment's end.
        var segment = new MappingPhysicalSegment1DViewModel3D(physical, Line(0, 3), Line(0, 3), Section(), Section(), _logger)
        {
            Name = "B1",
            IsMemberStart = true,
            NormalizationDeltaEnd = new NormalizationDelta(Line(3, 3.5), Grew: true),
        };
        // The analytical element spans 0 to 3.5, matching the segment's length after
        // normalization.
        var element = new MappingAnalyticalElement1DViewModel3D(analytical, Line(0, 3.5), Section(), Section(), _logger) { Name = "E1" };
        physical.AddViewModelEntity(segment);
        analytical.AddViewModelEntity(element);
        await Idle(scene);

        // The stub normalization added reaches past the body.
        Assert.Equal(3.5, Visible(scene.Cad).Max.X, 6);
        Assert.True(scene.Fea.Draws(element));
        // While the segment is not shown as mapped, it carries no end label.
        Assert.DoesNotContain(Resources.Mc_Mapping_End1, Labels(scene.Cad));

        // Shown as mapped, the segment names the member end it starts.
        segment.ShowMapped = true;
        await Idle(scene);
        Assert.Contains(Resources.Mc_Mapping_End1, Labels(scene.Cad));
        Assert.Empty(_logger.Failures);
    }

    [Fact]
    public async Task Picking_in_the_combined_view_selects_in_each_scene_and_the_toolbar_isolates_it()
    {
        var cad = new ModelCoordinatorSourcePhysicalSceneViewModel3D(_settings, _forces, _logger);
        var analytical = new ModelCoordinatorSourceAnalyticalSceneViewModel3D(_settings, _forces, _logger);
        await using var scene = new SourceScene(_engine, _changes, cad, analytical, _presentation, new SceneSelection([cad, analytical]), _logger);
        // B1 lies at y 0 and B2 at y 5, so isolating one of them shows up in the view's y bounds.
        var first = new SourcePhysicalMember1DViewModel3D(cad, _logger) { Name = "B1", Segments = [new(Line(0, 5), Section(), Section())] };
        var second = new SourcePhysicalMember1DViewModel3D(cad, _logger)
        {
            Name = "B2",
            LCS = CoordinateSystem.Default with { Origin = new Point3D(0, 5, 0) },
            Segments = [new(Line(0, 5), Section(), Section())],
        };
        var node = new SourceNodeViewModel3D(analytical, _logger) { Name = "N1" };
        cad.AddViewModelEntities([first, second]);
        analytical.AddViewModelEntity(node);
        await Idle(scene);

        // A click on the node, then one on a member with shift: each scene holds its own share of the joint selection.
        Assert.True(scene.Both.Select(node, false, false));
        Assert.True(scene.Both.Select(second, true, false));
        // Each scene model's Selection holds only its own entities from the joint pick. Collection
        // equality here is ordered.
        Assert.Equal([second], cad.Selection.SelectedItems);
        Assert.Equal([node], analytical.Selection.SelectedItems);

        // The toolbar works on the combined view and its isolation handler. `using` disposes it at
        // the end of the test.
        using var toolbar = new SceneViewToolbar(scene, scene.Both, _presentation.Camera, scene.IsolationOf(scene.Both), _logger);
        // Isolate is expected to hide whatever is not selected. B1 is hidden, while the selected
        // B2 and node stay visible.
        toolbar.Isolate.Execute(null);
        Assert.True(first.IsHidden);
        Assert.False(second.IsHidden);
        Assert.False(node.IsHidden);
        await Idle(scene);
        // With B1 hidden, only B2 counts: 5 − 0.1 (half the section width) = 4.9. The Idle first
        // lets the hidden flag reach the scene.
        Assert.Equal(4.9, Visible(scene.Cad).Min.Y, 6);
        toolbar.ResetVisibility.Execute(null);
        Assert.False(first.IsHidden);

        // A change of the left button mode reaches the toolbar as a change of its activity.
        var changed = new List<string?>();
        toolbar.PropertyChanged += (_, args) => changed.Add(args.PropertyName);
        toolbar.SetLeftButton(DefaultInteractionActivity.Pan);
        // The toolbar's DefaultInteractionActivity.Pan is expected to become the scene's
        // LeftButtonMode.Pan.
        Assert.Equal(LeftButtonMode.Pan, scene.LeftButton);
        Assert.Equal(DefaultInteractionActivity.Pan, toolbar.LeftButton);
        Assert.Equal([nameof(SceneViewToolbar.LeftButton)], changed);
    }

    /// <summary>
    /// Runs along global x at y = z = 0, so every member built from it has its length on x.
    /// </summary>
    private static LineSegment3D Line(double from, double to) => new(new Point3D(from, 0, 0), new Point3D(to, 0, 0));

    /// <summary>
    /// Builds a rectangle centred on the origin from four line segments. Rectangle(0.4, 0.2) has
    /// corners at x ±0.2 and y ±0.1.
    /// </summary>
    private static Region2D Rectangle(double width, double height)
    {
        Point2D[] corners = [new(-width / 2, -height / 2), new(width / 2, -height / 2), new(width / 2, height / 2), new(-width / 2, height / 2)];
        // `(i + 1) % 4` joins the last corner back to the first, which closes the outline.
        return new Region2D(new PolyLine2D([.. corners.Select((corner, i) => (Segment2D)new LineSegment2D(corner, corners[(i + 1) % 4]))]));
    }

    /// <summary>A 0.2 wide and 0.4 high rectangular section.</summary>
    private CrossSectionViewModel3D Section()
        => new(new CrossSectionGeometryViewModel3D([Rectangle(0.2, 0.4)], _logger), _logger);

    /// <summary>
    /// Passes the view's own filter, so only what this view shows counts toward the bounds.
    /// </summary>
    private static WorldBounds Visible(SceneView view) => view.View.Scene.VisibleBoundsOf(view.View.Filter);

    /// <summary>The texts of the visible labels of the view's scene.</summary>
    private List<string> Labels(SceneView view)
    {
        // The feed is disposed on return. Only its changes at the moment of the call are read.
        using var feed = view.View.Scene.OpenChangeFeed();
        // Labels whose Visible flag is false are dropped. Each remaining label's shaped text is
        // mapped back through the engine, which throws if it never shaped that text.
        return [.. feed.TakeChanges().Labels.Where(change => change.Label is { Visible: true }).Select(change => _engine.TextOf(change.Label.Value.Text))];
    }

    /// <summary>Waits until the scene's work queue has stood idle for a moment.</summary>
    private static async Task Idle(ViewModelScene scene)
    {
        // A hard deadline of 10 s, so scene work that never ends fails the test instead of hanging
        // it.
        var deadline = DateTime.UtcNow + TimeSpan.FromSeconds(10);
        var idleRounds = 0;
        while (idleRounds < 3)
        {
            Assert.True(DateTime.UtcNow < deadline, "The scene work did not end.");
            // Three idle reads in a row are needed, about 60 ms apart in total. Any busy read
            // starts the count over.
            idleRounds = scene.IsBusy ? 0 : idleRounds + 1;
            await Task.Delay(20);
        }
    }

    /// <summary>
    /// Compares bounds with a tolerance, so floating-point noise in corner positions does not fail
    /// the asserts.
    /// </summary>
    private sealed class BoundsComparer : IEqualityComparer<WorldBounds>
    {
        public bool Equals(WorldBounds a, WorldBounds b)
            => (a.Min - b.Min).Magnitude < 1e-5 && (a.Max - b.Max).Magnitude < 1e-5;

        /// <summary>
        /// A constant hash keeps the comparer consistent with tolerant equality, because bounds
        /// that compare equal may differ slightly. All comparison is left to Equals.
        /// </summary>
        public int GetHashCode(WorldBounds bounds) => 0;
    }

    /// <summary>
    /// Only SceneWorkFailed is recorded. The other callbacks are accepted and ignored.
    /// </summary>
    private sealed class TestLogger : ICustomRendererLogger
    {
        public List<Exception> Failures { get; } = new();
        public void SceneWorkFailed(Exception exception) => Failures.Add(exception);
        public void CameraResetEnded(int frames) { }
        public void CameraResetDropped(int frames) { }
        public void CutExtentNotFound(string member, string reason) { }
    }

    /// <summary>An engine without a device: meshes kept on the CPU and shared by key while leased; shaped texts recorded.</summary>
    private sealed class TestEngine : Engine
    {
        /// <summary>
        /// Keyed by mesh key. An entry stays while its mesh is leased and is removed when the mesh
        /// is released.
        /// </summary>
        private readonly Dictionary<MeshKey, TestMesh> _meshes = new();

        /// <summary>
        /// Maps each shaped text back to its source string so Labels can read the label texts.
        /// </summary>
        private readonly Dictionary<ShapedText, string> _texts = new();

        /// <summary>
        /// The lock keeps this lookup from running at the same time as ShapeText writing to the
        /// dictionary.
        /// </summary>
        public string TextOf(ShapedText text)
        {
            lock (_texts)
            {
                return _texts[text];
            }
        }

        /// <summary>
        /// A held mesh is reused only if it can still be leased. Otherwise `build` runs inside the
        /// lock and the new mesh replaces the entry under that key.
        /// </summary>
        public override MeshLease GetOrCreateMesh(MeshKey key, Func<MeshData> build)
        {
            lock (_meshes)
            {
                if (_meshes.TryGetValue(key, out var held) && held.Lease() is { } lease)
                    return lease;
                var mesh = new TestMesh(build(), this, key);
                _meshes[key] = mesh;
                return mesh.Lease();
            }
        }

        public override ShapedText ShapeText(string text, TextFormat format)
        {
            // The width is 0.6 per character per unit of size, and the height is the size. For
            // example, "4 kNm" at size 10 gives 30 by 10.
            var shaped = new TestText(new Vector2(text.Length * format.Size * 0.6f, format.Size), this);
            lock (_texts)
            {
                _texts[shaped] = text;
            }

            return shaped;
        }

        /// <summary>
        /// Returns a single triangle spanning the text width and the given height, with +Z normals
        /// and one texture coordinate per corner. The anchor is not used.
        /// </summary>
        public override MeshData BuildTextMesh(ShapedText text, float height, TextAnchor anchor) =>
            new([new(0, 0, 0), new(text.Size.X, 0, 0), new(0, height, 0)], [Vector3.UnitZ, Vector3.UnitZ, Vector3.UnitZ], [0, 1, 2],
                [VertexStream.Float3s("TEXCOORD", [Vector3.Zero, Vector3.UnitX, Vector3.UnitY])]);

        /// <summary>
        /// Called from the mesh's OnReleased, so a later request for the same key builds a new
        /// mesh.
        /// </summary>
        private void Release(TestMesh mesh)
        {
            lock (_meshes)
            {
                _meshes.Remove(mesh.Key);
            }
        }

        /// <summary>
        /// Remembers its key so its release can remove the right entry from _meshes.
        /// </summary>
        private sealed class TestMesh(MeshData data, TestEngine engine, MeshKey key) : Mesh(data, engine)
        {
            public MeshKey Key => key;

            /// <summary>
            /// Exposes TryLease to the engine. GetOrCreateMesh treats a null result as a mesh that
            /// can no longer be leased.
            /// </summary>
            public MeshLease Lease() => TryLease();

            protected override void OnReleased() => engine.Release(this);
        }

        /// <summary>
        /// The owner passed in is always the engine that shaped the text.
        /// </summary>
        private sealed class TestText(Vector2 size, object owner) : ShapedText(size, owner);
    }
}
