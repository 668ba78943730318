/*
 * Exercises the renderer core on small scenes of cubes seen through a top-down orthographic
 * camera. In these tests a Scene changes through transactions whose Commit raises Committed and
 * feeds any open change feed; a View answers bounds, picking and footprints for its camera, size,
 * clip planes and category filter; SceneVisibility is culled in parts between BeginCull and
 * EndCull. Labels are placed by ViewLabelPlacement, and ViewInput turns pointer drags into clicks,
 * rectangles or camera moves. Meshes and shaped text are created with the shared Owner object, and
 * a commit refuses a mesh with another owner.
 */
using System.Numerics;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using Xunit;

namespace Backend.Tests;

public class Part026RendererCoreTests
{
    private static readonly Vector4 Grey = new(0.5f, 0.5f, 0.5f, 1f);

    // Looking straight down at the origin, orthographic, 40 units high: 10 pixels a unit in a 400 x 400 view, x to the
    // right and y up the screen, the origin at pixel (200, 200).
    private static CameraState TopDown(CameraProjection projection = CameraProjection.Orthographic) =>
        new(new Point3D(0, 0, 0), 20f, -MathF.PI / 2, MathF.PI / 2, MathF.PI / 2, projection);

    /// <summary>
    /// At 10 pixels a unit this square view covers x and y from -20 to 20 units.
    /// </summary>
    private static readonly PixelSize Size = new(400, 400);

    [Fact]
    public void Scene_commits_instances_and_answers_bounds_pick_ids_and_changes()
    {
        var scene = new Scene();
        var box = new TestMesh(Box(1f), Owner);
        var commits = 0;
        scene.Committed += _ => commits++;

        var adding = scene.BeginTransaction();
        // Add returns a handle that later Update and Remove calls use to name this instance.
        var right = adding.Add(new Instance(box, Matrix44.Translation(10, 0, 0), Grey, CategoryMask.Of(0)) { PickId = 1 });
        var left = adding.Add(new Instance(box, Matrix44.Translation(-10, 0, 0), Grey, CategoryMask.Of(1)) { PickId = 2, Visible = false });
        adding.Commit();

        // Each box reaches 1 unit either side of its centre, so boxes at x = -10 and x = 10 give x
        // from -11 to 11.
        Assert.Equal(new WorldBounds(new Point3D(-11, -1, -1), new Point3D(11, 1, 1)), scene.Bounds);
        Assert.Equal(new WorldBounds(new Point3D(-11, -1, -1), new Point3D(-9, 1, 1)), scene.BoundsOf(CategoryMask.Of(1)));
        // The hidden one counts for the bounds but neither for the visible bounds nor for picking.
        Assert.Equal(new WorldBounds(new Point3D(9, -1, -1), new Point3D(11, 1, 1)), scene.VisibleBoundsOf(CategoryMask.All));
        // Only pick id 1 comes back, as the box with id 2 is hidden.
        Assert.Equal(new uint[] { 1 }, scene.PickIdsOf(CategoryMask.All));

        using var feed = scene.OpenChangeFeed();
        // A feed opened after the commit still reports both instances already in the scene, in
        // slots 0 and 1, the order they were added in.
        Assert.Equal(new[] { 0, 1 }, feed.TakeChanges().Instances.Select(change => change.Slot));

        var moving = scene.BeginTransaction();
        moving.Update(right, new Instance(box, Matrix44.Translation(20, 0, 0), Grey, CategoryMask.Of(0)) { PickId = 1 });
        moving.Remove(left);
        moving.Commit();

        Assert.Equal(new WorldBounds(new Point3D(19, -1, -1), new Point3D(21, 1, 1)), scene.Bounds);
        var changes = feed.TakeChanges().Instances;
        // An update carries its new instance, a removal carries none.
        Assert.Equal(new[] { (0, true), (1, false) }, changes.Select(change => (change.Slot, change.Instance.HasValue)));
        // Two commits so far; the failing commits below must not raise Committed.
        Assert.Equal(2, commits);

        // A removed handle and a mesh of another engine are refused, and the scene stays as it was.
        var stale = scene.BeginTransaction();
        // This handle was already removed by the previous transaction.
        stale.Remove(left);
        Assert.Throws<InvalidOperationException>(stale.Commit);
        var foreign = scene.BeginTransaction();
        // A fresh object as owner makes this mesh belong to another engine.
        foreign.Add(new Instance(new TestMesh(Box(1f), new object()), Matrix44.Identity, Grey, CategoryMask.All));
        Assert.Throws<InvalidOperationException>(foreign.Commit);
        Assert.Equal(new WorldBounds(new Point3D(19, -1, -1), new Point3D(21, 1, 1)), scene.Bounds);
        Assert.Equal(2, commits);
    }

    // Boxes 2 units wide at x = -10 (id 2, pixels 190 to 210 wide... at x 90..110) and x = +10 (id 1, x 290..310), both at
    // y 190..210 on screen.
    [Theory]
    [InlineData(80, 180, 120, 220, RectangleMode.Enclosed, new uint[] { 2 })]
    [InlineData(95, 180, 120, 220, RectangleMode.Enclosed, new uint[0])]
    [InlineData(120, 220, 95, 180, RectangleMode.Crossing, new uint[] { 2 })]
    [InlineData(100, 195, 300, 205, RectangleMode.Crossing, new uint[] { 1, 2 })]
    [InlineData(100, 195, 300, 205, RectangleMode.Enclosed, new uint[0])]
    [InlineData(150, 150, 250, 250, RectangleMode.Crossing, new uint[0])]
    public void View_picks_what_lies_under_a_rectangle(float x0, float y0, float x1, float y1, RectangleMode mode, uint[] expected)
    {
        // With box 2 at pixels 90..110 and box 1 at 290..310 in x, both at 190..210 in y: the
        // rectangle 80..120 by 180..220 holds box 2 whole; starting at 95 cuts it, so Enclosed
        // finds nothing; Crossing accepts corners given in either order; the strip 100..300 by
        // 195..205 crosses both boxes but encloses neither.
        var scene = TwoBoxes();
        var view = new View(scene, new Camera(TopDown())) { PixelSize = Size };

        // Both sides are sorted, so the order of the returned ids is not checked.
        Assert.Equal(expected.Order(), view.PickRectangle(new Vector2(x0, y0), new Vector2(x1, y1), mode).Order());
    }

    [Fact]
    public void View_footprint_and_filter_follow_the_camera()
    {
        var scene = TwoBoxes();
        var view = new View(scene, new Camera(TopDown())) { PixelSize = Size };

        // Box 1 spans x 9..11 and y -1..1, which at 10 pixels a unit with the origin at (200, 200)
        // gives pixels 290..310 and 190..210.
        var footprint = view.FootprintOf(new HashSet<uint> { 1 }).Value;
        Assert.Equal(290f, footprint.Min.X, 2);
        Assert.Equal(310f, footprint.Max.X, 2);
        Assert.Equal(190f, footprint.Min.Y, 2);
        Assert.Equal(210f, footprint.Max.Y, 2);

        // A clip plane keeping x <= 0 cuts the right box away; a filter of category 0 leaves out the left one.
        view.ClipPlanes = new ClipPlanes([new Plane3D(new Point3D(0, 0, 0), new Vector3D(-1, 0, 0))]);
        Assert.Equal(new uint[] { 2 }, view.PickRectangle(new Vector2(0, 0), new Vector2(400, 400), RectangleMode.Crossing));
        view.Filter = CategoryMask.Of(0);
        // Box 1 is the only instance in category 0 and the plane has already cut it away, so
        // nothing is picked and it has no footprint.
        Assert.Empty(view.PickRectangle(new Vector2(0, 0), new Vector2(400, 400), RectangleMode.Crossing));
        Assert.Null(view.FootprintOf(new HashSet<uint> { 1 }));
    }

    [Fact]
    public void Culling_keeps_what_the_view_shows_at_its_size_and_behind_its_planes()
    {
        var scene = new Scene();
        var box = new TestMesh(Box(1f), Owner);
        var tiny = new TestMesh(Box(0.05f), Owner);
        var adding = scene.BeginTransaction();
        adding.Add(new Instance(box, Matrix44.Translation(10, 0, 0), Grey, CategoryMask.Of(0)));                        // 0 shown
        adding.Add(new Instance(box, Matrix44.Translation(100, 0, 0), Grey, CategoryMask.Of(0)));                       // 1 off screen
        adding.Add(new Instance(tiny, Matrix44.Translation(-10, 0, 0), Grey, CategoryMask.Of(0)));                      // 2 one pixel
        adding.Add(new Instance(box, Matrix44.Translation(-10, 5, 0), Grey, CategoryMask.Of(1)));                       // 3 filtered
        adding.Add(new Instance(box, Matrix44.Translation(12, 5, 0), Grey, CategoryMask.Of(0)) { Unclippable = true }); // 4 ignores cuts
        // A grid of a hundred small boxes, enough for the tree to split into many parts.
        for (var i = 0; i < 100; i++)
            adding.Add(new Instance(tiny, Matrix44.Translation(-15 + i % 10, -15 + i / 10, 0), Grey, CategoryMask.Of(0)) { MinimumPixelSize = 0 });
        adding.Commit();
        using var feed = scene.OpenChangeFeed();
        // Culling runs on a SceneVisibility built from the change feed's instances, not on the
        // scene itself.
        var visibility = SceneVisibility.Build(feed.TakeChanges().Instances);

        var view = new ViewVisibility();
        Cull(visibility, view, CategoryMask.Of(0), []);
        // The 102 are slot 0, slot 4 and the hundred grid boxes in slots 5 to 104, at x and y from
        // -15 to -6 (pixels 50..140 across, 260..350 down); slot 1 at x = 100 lies far outside the
        // 20 units either side, slot 2 is 0.1 units or one pixel wide, and slot 3 is in category
        // 1.
        Assert.Equal(102, view.Count);
        Assert.True(view.Contains(0) && view.Contains(4) && view.Contains(5));
        Assert.False(view.Contains(1) || view.Contains(2) || view.Contains(3));

        // Cutting away everything right of x = 5 drops the box there, but not the unclippable one.
        Cull(visibility, view, CategoryMask.All, [new Plane3D(new Point3D(5, 0, 0), new Vector3D(-1, 0, 0))]);
        // With every category allowed, slot 3 now shows, while slot 4 stays though it lies beyond
        // x = 5.
        Assert.False(view.Contains(0));
        Assert.True(view.Contains(3) && view.Contains(4));

        // A change moving a box on screen is one the view would show; the pick candidates are what it shows under the
        // rectangle.
        visibility.Apply(new SceneChange(1, new Instance(box, Matrix44.Translation(-5, 0, 0), Grey, CategoryMask.Of(0)),
            WorldBounds.Of(box.Data.Bounds, Matrix44.Translation(-5, 0, 0))));
        Assert.True(visibility.Shows(view, 1));
        Cull(visibility, view, CategoryMask.All, []);
        var picked = new ViewVisibility();
        // Only slot 1 lies under the rectangle 130..170 by 180..220; slot 3 at x -11..-9 (pixels
        // 90..110) is outside it.
        visibility.PickCandidates(view, TopDown(), Size, new Vector2(130, 180), new Vector2(170, 220), picked);
        Assert.Equal(new[] { 1 }, picked.Visible.Items.ToArray().Select(item => item.Slot));
    }

    [Theory]
    [InlineData(CameraProjection.Perspective)]
    [InlineData(CameraProjection.Orthographic)]
    public void Zoom_fit_frames_the_visible_model(CameraProjection projection)
    {
        var scene = TwoBoxes();
        var size = new PixelSize(800, 400);
        // A wide 800 by 400 view and a camera at an arbitrary point, tried in both projections.
        var view = new View(scene, new Camera(new CameraState(new Point3D(50, 50, 50), 3f, 0.7f, 0.4f, MathF.PI / 4, projection)))
        {
            PixelSize = size,
        };

        view.ZoomFit();

        var state = view.Camera.State;
        var origin = new Point3D(0, 0, 0);
        // World points are taken to the screen with the camera state's own view and projection
        // matrices and then to pixels by PixelOf.
        var screen = state.GetViewMatrix(origin) * state.GetProjectionMatrix(size.AspectRatio, Bounds3.Empty, origin);
        var bounds = scene.Bounds;
        // Bit 0 of the corner index picks the x bound, bit 1 the y bound and bit 2 the z bound;
        // corner 5 (binary 101) is max x, min y, max z.
        var pixels = Enumerable.Range(0, 8).Select(corner => size.PixelOf(Vector4.Transform(new Vector4(
            (float)((corner & 1) == 0 ? bounds.Min.X : bounds.Max.X),
            (float)((corner & 2) == 0 ? bounds.Min.Y : bounds.Max.Y),
            (float)((corner & 4) == 0 ? bounds.Min.Z : bounds.Max.Z), 1), screen))).ToArray();
        var min = pixels.Aggregate(Vector2.Min);
        var max = pixels.Aggregate(Vector2.Max);
        Assert.True(min.X >= 0 && min.Y >= 0 && max.X <= 800 && max.Y <= 400, $"{min} {max}");
        // The tighter dimension is filled nearly edge to edge, and the model is centred in the other.
        Assert.True(max.X - min.X > 0.95f * 800 || max.Y - min.Y > 0.95f * 400, $"{min} {max}");
        // The centre of the projected corners must lie within half a pixel of the view's middle,
        // (400, 200).
        Assert.Equal(400f, (min.X + max.X) / 2, 0.5f);
        Assert.Equal(200f, (min.Y + max.Y) / 2, 0.5f);
    }

    [Fact]
    public void Labels_are_placed_on_screen_without_overlapping_highest_priority_first()
    {
        var labels = new SceneLabels();
        // Every label's text box is 40 by 10 pixels.
        var text = new TestText(new Vector2(40, 10));
        labels.Apply(new LabelChange[]
        {
            new(0, new Label(text, new Point3D(0, 0, 0), CategoryMask.All) { Priority = 1 }),
            new(1, new Label(text, new Point3D(0.5, 0, 0), CategoryMask.All) { Priority = 5 }),
            new(2, new Label(text, new Point3D(-10, 10, 0), CategoryMask.All)),
            new(3, new Label(text, new Point3D(100, 0, 0), CategoryMask.All)),
            new(4, new Label(text, new Point3D(-10, -10, 0), CategoryMask.All) { Visible = false }),
        });
        var camera = TopDown();
        var origin = new Point3D(0, 0, 0);
        // The label view is built with aspect 1 to match the square 400 by 400 view.
        var labelView = new LabelView(camera.GetViewMatrix(origin) * camera.GetProjectionMatrix(1f, Bounds3.Empty, origin),
            origin, Size, 1f, CategoryMask.All, true);
        using var placement = new ViewLabelPlacement();

        placement.Start(labels, in labelView);
        var placed = placement.Finish();

        // Slot 1 outranks slot 0 at nearly the same spot; slot 3 is off screen and slot 4 hidden.
        Assert.Equal(new[] { 1, 2 }, placed.Select(label => label.Slot).Order());
        // Slot 2 at (-10, 10) lands at pixel (100, 100), y growing downwards, and its box is
        // centred on that point: (100 - 20, 100 - 5) = (80, 95). Slots 0 and 1 lie only 5 pixels
        // apart, so their boxes overlap and priority decides.
        var centred = placed.Single(label => label.Slot == 2);
        Assert.Equal(new Vector2(100, 100), centred.Anchor);
        Assert.Equal(new Vector2(80, 95), centred.BoxMin);
        Assert.Equal(new Vector2(40, 10), centred.BoxSize);
    }

    [Theory]
    [InlineData(LeftButtonMode.Select, 103, 102, "click", RectangleMode.Enclosed)]
    [InlineData(LeftButtonMode.Select, 200, 180, "rectangle", RectangleMode.Enclosed)]
    [InlineData(LeftButtonMode.Select, 20, 180, "rectangle", RectangleMode.Crossing)]
    [InlineData(LeftButtonMode.Pan, 200, 180, "none", RectangleMode.Enclosed)]
    public void Pointer_input_turns_drags_into_clicks_rectangles_and_camera_moves(LeftButtonMode mode, float x, float y,
        string expected, RectangleMode rectangle)
    {
        var view = new View(TwoBoxes(), new Camera(TopDown())) { PixelSize = Size };
        // The pick callback returns no hits.
        var input = new ViewInput(view, _ => Task.FromResult<IReadOnlyList<PickHit>>([])) { LeftButton = mode };
        var target = view.Camera.State.Target;

        // Every row presses at (100, 100) and releases where it moved to.
        Assert.True(input.Press(PointerButton.Left, new Vector2(100, 100), control: false, clickCount: 1));
        // A move of 3 and 2 pixels still ends as a click; in select mode a drag to the right gives
        // an enclosed rectangle and one to the left a crossing rectangle; in pan mode no rectangle
        // appears.
        input.Move(new Vector2(x, y));
        Assert.True(input.IsPressed);
        // The rectangle is on the view only while the button is held.
        Assert.Equal(expected == "rectangle", view.Rectangle is not null);
        var result = input.Release(PointerButton.Left, new Vector2(x, y));

        Assert.False(input.IsPressed);
        Assert.Null(view.Rectangle);
        switch (expected)
        {
            case "click":
                Assert.Equal(new PointerClick(PointerButton.Left, 1, new Vector2(x, y)), result);
                break;
            case "rectangle":
                Assert.Equal(new PointerRectangle(rectangle, new Vector2(100, 100), new Vector2(x, y)), result);
                break;
            default:
                // A pan moves the target against the drag: 100 pixels right and 80 down are 10 units left and 8 up.
                Assert.Null(result);
                Assert.Equal(-10, view.Camera.State.Target.X - target.X, 3);
                Assert.Equal(8, view.Camera.State.Target.Y - target.Y, 3);
                break;
        }
    }

    [Fact]
    public void Legacy_drag_modes_zoom_about_the_middle_and_turn_about_the_target()
    {
        var view = new View(TwoBoxes(), new Camera(TopDown())) { PixelSize = Size };
        var input = new ViewInput(view, _ => Task.FromResult<IReadOnlyList<PickHit>>([])) { LeftButton = LeftButtonMode.DollyZoomAtCenter };
        var start = view.Camera.State;

        // Dragging up from near a corner still zooms in about the middle, so the target stays put.
        input.Press(PointerButton.Left, new Vector2(30, 300), control: false, clickCount: 1);
        input.Move(new Vector2(30, 260));
        Assert.Null(input.Release(PointerButton.Left, new Vector2(30, 260)));
        // Dragging up 40 pixels shortens the camera distance, i.e. zooms in.
        Assert.True(view.Camera.State.Distance < start.Distance);
        Assert.Equal(start.Target, view.Camera.State.Target);

        // A turntable drag turns about the target without moving it or the distance.
        var zoomed = view.Camera.State;
        // Changing LeftButton between drags switches the mode for the next press.
        input.LeftButton = LeftButtonMode.OrbitWithLayoutTurntable;
        input.Press(PointerButton.Left, new Vector2(100, 100), control: false, clickCount: 1);
        input.Move(new Vector2(150, 100));
        input.Release(PointerButton.Left, new Vector2(150, 100));
        Assert.NotEqual(zoomed.Yaw, view.Camera.State.Yaw);
        Assert.Equal(zoomed.Target, view.Camera.State.Target);
        Assert.Equal(zoomed.Distance, view.Camera.State.Distance);
    }

    [Fact]
    public void Mesh_keys_hash_the_quantized_content_and_kind()
    {
        // Length is added with a step of 0.001, so 1.0001 and 1.0 fall on the same step and 1.002
        // on another; the kind and the id take part in the key too.
        static MeshKey Key(string kind, double length, int id)
        {
            var builder = new MeshKeyBuilder(kind);
            builder.Add(length, 0.001);
            builder.Add(id);
            return builder.Build();
        }

        Assert.Equal(Key("beam", 1.0001, 7), Key("beam", 1.0, 7));
        Assert.NotEqual(Key("beam", 1.002, 7), Key("beam", 1.0, 7));
        Assert.NotEqual(Key("plate", 1.0, 7), Key("beam", 1.0, 7));
        Assert.NotEqual(Key("beam", 1.0, 8), Key("beam", 1.0, 7));
    }

    [Fact]
    public void Text_materials_carry_the_glyph_stream()
    {
        var glyphs = new StreamLayout("TEXCOORD", VertexFormat.Float3);

        // Both text materials declare exactly one stream, of three floats named TEXCOORD.
        Assert.Equal(new[] { glyphs }, Material.Text.Streams);
        Assert.Equal(new[] { glyphs }, Material.RaisedText.Streams);
    }

    /// <summary>
    /// The owner shared by every mesh and text here; a mesh built with any other owner is refused
    /// when its transaction commits.
    /// </summary>
    private static readonly object Owner = new();

    /// <summary>
    /// BeginCull returns how many parts the visibility is split into; each part is culled in turn,
    /// and EndCull closes the pass before the view's contents are read.
    /// </summary>
    private static void Cull(SceneVisibility visibility, ViewVisibility view, CategoryMask filter, IReadOnlyList<Plane3D> planes)
    {
        var parts = visibility.BeginCull(TopDown(), Size, filter, planes, view);
        for (var part = 0; part < parts; part++)
            visibility.CullPart(view, part);
        visibility.EndCull(view);
    }

    /// <summary>
    /// The box with pick id 1 is at x = 10 in category 0, the one with pick id 2 at x = -10 in
    /// category 1; both are visible.
    /// </summary>
    private static Scene TwoBoxes()
    {
        var scene = new Scene();
        var box = new TestMesh(Box(1f), Owner);
        var adding = scene.BeginTransaction();
        adding.Add(new Instance(box, Matrix44.Translation(10, 0, 0), Grey, CategoryMask.Of(0)) { PickId = 1 });
        adding.Add(new Instance(box, Matrix44.Translation(-10, 0, 0), Grey, CategoryMask.Of(1)) { PickId = 2 });
        adding.Commit();
        return scene;
    }

    /// <summary>A cube of the given half size around its origin: eight corners and twelve triangles.</summary>
    private static MeshData Box(float half)
    {
        // A clear bit gives minus half on its axis and a set bit plus half: bit 0 for x, bit 1 for
        // y, bit 2 for z.
        var positions = Enumerable.Range(0, 8)
            .Select(i => new Vector3((i & 1) == 0 ? -half : half, (i & 2) == 0 ? -half : half, (i & 4) == 0 ? -half : half))
            .ToArray();
        // Thirty-six indices, two triangles on each of the six faces.
        uint[] indices =
        [
            0, 2, 1, 1, 2, 3, 4, 5, 6, 5, 7, 6, 0, 1, 4, 1, 5, 4,
            2, 6, 3, 3, 6, 7, 0, 4, 2, 2, 4, 6, 1, 3, 5, 3, 7, 5,
        ];
        // The normals are the corner positions normalized, so they point out along each corner's
        // diagonal rather than square to the faces.
        return new MeshData(positions, positions.Select(Vector3.Normalize).ToArray(), indices);
    }

    /// <summary>
    /// Nothing is held that needs freeing, so OnReleased does nothing.
    /// </summary>
    private sealed class TestMesh(MeshData data, object owner) : Mesh(data, owner)
    {
        protected override void OnReleased()
        {
        }
    }

    /// <summary>
    /// Shaped text of a fixed size, created with the shared owner.
    /// </summary>
    private sealed class TestText(Vector2 size) : ShapedText(size, Owner);
}
