using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Input;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.Observing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Presentation3D.ViewModels.Toolbar;
using PrideZa.Diagnostics.Core;
using PrideZa.Geometry;
using Res = PrideZa.Translation.Resources;
using Xunit;

namespace Backend.Tests;

public class Part054Presentation3DTests
{
    /// <summary>
    /// One logger instance is shared by every view model and by the no-op commands of SceneTarget.
    /// </summary>
    private static readonly IIdeaStructuredLogger Logger = new TestLogger();

    [Fact]
    public void Toolbar_groups_are_composed_in_order_and_follow_the_scene()
    {
        var scene = new Scene(Logger);
        var isolation = new IsolationHandler(Logger);
        // The handler is bound to the scene before SceneTarget reads its commands.
        isolation.SetViewModel(scene);
        var target = new SceneTarget(scene, isolation);
        var camera = new CameraSettings(Logger);
        var toolbar = new SceneToolbarViewModel(target, camera, new[] { Button("Measure") }, Logger);
        var separator = new SeparatorToolbarItemViewModel(Logger);

        // The expected result shows the rules. The leading separator is dropped and the two
        // separators in a row make one break, so the first set gives [A] and [B]. The origin
        // toggle joins the last group of the first set. The isolation group and the mouse-mode
        // group come next, then the second set's [C] and [D], the constructor's Measure button,
        // and finally the view group.
        var groups = toolbar.Compose(
            new ToolbarItemViewModelBase[] { separator, Button("A"), separator, separator, Button("B") },
            new ToolbarItemViewModelBase[] { Button("C"), separator, Button("D") },
            isolation: true, measure: true, viewType: false);

        Assert.Equal(
            new[]
            {
                new[] { "A" },
                new[] { "B", Res.EyeshotControl_showOrigin },
                new[] { Res.EyeshotControl_isolateTT, Res.EyeshotControl_hideTT, Res.EyeshotControl_resetVisibilityTT },
                new[] { Res.Select, Res.EyeshotControl_rotateTT, Res.EyeshotControl_panTT, Res.EyeshotControl_zoomTT, Res.EyeshotControl_zoomWindowTT },
                new[] { "C" },
                new[] { "D" },
                new[] { "Measure" },
                new[] { Res.EyeshotControl_perspective, Res.EyeshotControl_zoomFitTT, Res.EyeshotControl_homeTT },
            },
            groups.Select(group => group.Select(item => item.Label).ToArray()).ToArray());

        // Choosing a mode sets it on the scene, and the radio states follow the scene's change.
        var modes = groups[3].Cast<RadioButtonToolbarItemViewModel>().ToArray();
        var raised = new List<string?>();
        modes[1].PropertyChanged += (_, e) => raised.Add(e.PropertyName);
        // The command goes through SceneTarget.SetLeftButton to the scene. The scene's change
        // returns as the target's LeftButton notification, and the radio raises IsToggled with
        // only the second mode toggled.
        modes[1].Command.Execute(null);
        Assert.Equal(DefaultInteractionActivity.Rotate, scene.DefaultActivity);
        Assert.Contains(nameof(ToggleButtonToolbarItemViewModel.IsToggled), raised);
        Assert.Equal(new[] { false, true, false, false, false }, modes.Select(mode => mode.IsToggled));

        // The origin toggle flips the camera setting and reads its state back from it.
        var origin = (ToggleButtonToolbarItemViewModel)groups[1][1];
        origin.Command.Execute(null);
        Assert.True(camera.ShowOrigin);
        Assert.True(origin.IsToggled);

        // Hidden groups go to the overflow menu, separated, with the toggled items checked.
        var menu = toolbar.CreateOverflowMenu(new[] { groups[1], groups[3] });
        Assert.Equal(new[] { false, true, false, false, true, false, false, false }, menu.Select(item => item.IsChecked));
        Assert.True(menu[2].IsSeparator);
        Assert.Same(modes[1].Command, menu[4].Command);
    }

    [Fact]
    public void Settings_tree_holds_the_viewer_options_and_reports_changes_down_the_chain()
    {
        var settings = new PresentationSettingsViewModel(Logger);

        Assert.Equal(RendererType.Direct3D, settings.Renderer);
        Assert.True(settings.AntiAliasing);
        Assert.Equal(AntialiasingSamplesCount.x2, settings.AntiAliasingSamples);
        Assert.Equal(8, settings.PickBoxSize);
        Assert.Equal(DisplayMode.Rendered, settings.DisplayMode);
        Assert.Equal(ProjectionType.Orthographic, settings.Camera.ProjectionType);
        Assert.Equal(BackgroundStyle.LinearGradient, settings.Background.BackgroundStyle);
        Assert.True(settings.HiddenLines.ShowSilhouettes);
        // All six clipping planes are distinct objects and all start disabled.
        var planes = new[]
        {
            settings.DebugSettings.ClippingPlane1, settings.DebugSettings.ClippingPlane2, settings.DebugSettings.ClippingPlane3,
            settings.DebugSettings.ClippingPlane4, settings.DebugSettings.ClippingPlane5, settings.DebugSettings.ClippingPlane6,
        };
        Assert.Equal(6, planes.Distinct().Count());
        Assert.All(planes, plane => Assert.False(plane.IsEnabled));

        // Renderers bind palette colours through the tree, as x => x.PaletteSettings.Bolts.
        var changes = new List<PropertyChangedEventArgsExt>();
        // The observer follows the chain PaletteSettings.Bolts. Changing Plates on the same
        // palette must not reach it, so exactly one change is recorded.
        using var observer = new PropertyObserver<PresentationSettingsViewModel, Color>(
            settings, x => x.PaletteSettings.Bolts, (_, e) => changes.Add(e));
        var before = settings.PaletteSettings.Bolts;
        settings.PaletteSettings.Bolts = Color.Red;
        settings.PaletteSettings.Plates = Color.Blue;

        var change = Assert.Single(changes);
        Assert.Equal(nameof(PaletteSettingViewModel.Bolts), change.PropertyName);
        Assert.Equal(before, change.OldValue);
        Assert.Equal(Color.Red, change.NewValue);
        Assert.Equal(Color.Red, observer.Value);
    }

    [Fact]
    public void Property_chain_observer_moves_to_the_new_link()
    {
        var scene = new Scene(Logger);
        var item = new Item(scene, "item", Logger);
        // first is the item's starting layer, which is visible; second is created hidden.
        var first = item.Layer;
        var second = new LayerViewModel3D(Guid.NewGuid(), Logger) { Name = "Second", Visible = false };
        var seen = new List<(object? Old, object? New)>();
        // Trace: the item switches to the hidden layer, giving (true, false). A change on the old
        // layer is no longer seen. Showing the new layer gives (false, true). After Dispose
        // nothing is recorded.
        var observer = new PropertyObserver<Item, bool>(item, x => x.Layer.Visible, (_, e) => seen.Add((e.OldValue, e.NewValue)));

        item.Layer = second;
        first.Visible = false;
        second.Visible = true;
        observer.Dispose();
        second.Visible = false;

        Assert.Equal(new (object?, object?)[] { (true, false), (false, true) }, seen);

        // A collection observer moves its subscription to a replaced collection in the same way.
        var holder = new Holder(Logger);
        var old = holder.Items;
        var events = 0;
        // Trace: replacing the collection does not itself invoke the callback, the old
        // collection's Add is ignored, and the new one's Add counts, giving 1.
        using var collection = new CollectionObserver<Holder, ObservableCollection<int>>(holder, x => x.Items, _ => events++);
        holder.Items = new ObservableCollection<int>();
        old.Add(1);
        holder.Items.Add(2);
        Assert.Equal(1, events);
    }

    /// <summary>
    /// Columns: selection before, picked items, box, shift, control, item name the filter rejects,
    /// and selection after. Rows one and nine show that a plain click keeps only the first
    /// selectable picked item, while a box keeps all picked items. Shift adds. Control toggles each
    /// picked item in or out. An empty pick clears the selection unless shift is held. Filtered or
    /// unselectable items are skipped.
    /// </summary>
    [Theory]
    [InlineData("a", "b a", false, false, false, "", "b")]
    [InlineData("a", "b c", true, false, false, "", "b c")]
    [InlineData("a", "b", false, true, false, "", "a b")]
    [InlineData("a b", "a", false, false, true, "", "b")]
    [InlineData("a", "b", false, false, true, "", "a b")]
    [InlineData("a b c", "a b", true, false, true, "", "c")]
    [InlineData("a", "", false, false, false, "", "")]
    [InlineData("a", "", false, true, false, "", "a")]
    [InlineData("a", "fixed b", false, false, false, "", "b")]
    [InlineData("", "a b", true, false, false, "a", "b")]
    public void Pick_selection_combines_the_pick_with_the_selection(string selected, string picked, bool box, bool shift, bool control, string filteredOut, string expected)
    {
        var scene = new Scene(Logger);
        var items = new[] { "a", "b", "c" }.ToDictionary(name => name, name => (ViewModel3DBase)new Item(scene, name, Logger));
        // An item that CanBeSelected rejects, used to show that it is passed over in the pick.
        items["fixed"] = new Item(scene, "fixed", Logger, selectable: false);
        scene.AddViewModelEntities(items.Values.ToArray());
        // The scene's filter is taken when the scene is set.
        scene.SelectionFilterMethod = item => item.GetName() != filteredOut;

        scene.Selection.Select(Names(selected).Select(name => items[name]).ToArray());
        var pick = new PickSelection();
        pick.SetScene(scene, suspendFilterCaching: true);

        pick.Apply(picked.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(name => items[name]), box, shift, control);

        Assert.Equal(Names(expected), scene.Selection.SelectedItems.Select(item => item.GetName()).OrderBy(name => name));
        // Each item's own IsSelected flag must agree with the scene's selection list.
        Assert.All(items.Values, item => Assert.Equal(Names(expected).Contains(item.GetName()), item.IsSelected));
    }

    [Fact]
    public void Scene_announces_entities_and_layers_and_keeps_the_selection_in_step()
    {
        var scene = new Scene(Logger);
        var a = new Item(scene, "a", Logger);
        var b = new Item(scene, "b", Logger);
        var added = new List<string>();
        var removed = new List<string>();
        var layers = new List<string>();
        scene.EntitiesAdded += (_, models) => added.AddRange(models.Select(model => model.GetName()));
        scene.EntitiesRemoved += (_, models) => removed.AddRange(models.Select(model => model.GetName()));
        scene.LayerVisibilityChanged += (_, layer) => layers.Add(layer.Name);

        // a appears twice here and is added once more below, yet it is announced only once. The
        // item added with notifyAdded false is kept in Models but is not announced.
        scene.AddViewModelEntities(new[] { a, b, a });
        scene.AddViewModelEntity(a);
        scene.AddViewModelEntity(new Item(scene, "quiet", Logger), notifyAdded: false);
        scene.Selection.Select(new[] { a, b });
        // Removing a also drops it from the selection, clears its IsSelected flag and makes it
        // unfindable by id.
        scene.RemoveViewModelEntity(a);

        Assert.Equal(new[] { "a", "b" }, added);
        Assert.Equal(new[] { "a" }, removed);
        Assert.Equal(new[] { "b", "quiet" }, scene.Models.Select(model => model.GetName()));
        Assert.Same(b, Assert.Single(scene.Selection.SelectedItems));
        Assert.False(a.IsSelected);
        Assert.Null(scene.GetModel(a.UniqueIdentifier));

        var extra = new LayerViewModel3D(Guid.NewGuid(), Logger) { Name = "Extra" };
        // The second layer has a new Guid but the same name and is refused, so layers are told
        // apart by name here.
        Assert.True(scene.TryAddLayer(extra));
        Assert.False(scene.TryAddLayer(new LayerViewModel3D(Guid.NewGuid(), Logger) { Name = "Extra" }));
        b.Layer = extra;
        // Hiding the item's layer hides the item. Across this block the visibility event is
        // recorded once, for Extra.
        extra.Visible = false;
        Assert.False(b.IsVisible);
        // Removing Extra moves b back to the default layer. Removing the default layer by name
        // leaves it in place as the only layer.
        scene.RemoveLayer("Extra");
        scene.RemoveLayer(SceneViewModel3DBase.DefaultLayerName);

        Assert.Equal(new[] { "Extra" }, layers);
        Assert.Same(scene.DefaultLayer, b.Layer);
        Assert.Equal(new[] { scene.DefaultLayer }, scene.Layers);
    }

    [Fact]
    public void Isolation_hides_the_others_and_hidden_items_leave_the_selection()
    {
        var scene = new Scene(Logger);
        var a = new Item(scene, "a", Logger);
        var b = new Item(scene, "b", Logger);
        var c = new Item(scene, "c", Logger);
        scene.AddViewModelEntities(new[] { a, b, c });
        var isolation = new IsolationHandler(Logger);
        isolation.SetViewModel(scene);

        scene.Selection.Select(new[] { a });
        // Isolating the selected a hides b and c.
        isolation.IsolateCommand.Execute(null);
        Assert.Equal(new[] { false, true, true }, new[] { a, b, c }.Select(item => item.IsHidden));

        // After Reset, hiding the selected a and b hides exactly those two and empties the
        // selection.
        isolation.Reset();
        scene.Selection.Select(new[] { a, b });
        isolation.HideCommand.Execute(null);
        Assert.Equal(new[] { true, true, false }, new[] { a, b, c }.Select(item => item.IsHidden));
        Assert.Empty(scene.Selection.SelectedItems);
    }

    [Fact]
    public void Coordinate_system_maps_between_local_and_global()
    {
        // Local x along global y, local y along global -x, origin at (10, 0, 0); axes are taken normalized.
        var lcs = CoordinateSystem.Default with { Origin = new Point3D(10, 0, 0), AxisX = new Vector3D(0, 2, 0), AxisY = new Vector3D(-1, 0, 0) };

        Assert.Equal(new Point3D(8, 1, 3), lcs.ToGlobal(new Point3D(1, 2, 3)));
        Assert.Equal(new Point3D(-2, 1, 3), lcs.ToGlobal(new Point3D(1, 2, 3), false));
        Assert.Equal(new Point3D(1, 2, 3), lcs.ToLocal(new Point3D(8, 1, 3)));
        Assert.Equal(new Vector3D(0, 1, 0), lcs.ToGlobal(new Vector3D(1, 0, 0)));
        Assert.Equal(new Vector3D(1, 0, 0), lcs.ToLocal(new Vector3D(0, 1, 0)));
    }

    private static ButtonToolbarItemViewModel Button(string label) => new(Logger) { Label = label };

    /// <summary>
    /// Splits on spaces and sorts, so selections compare regardless of order; an empty string gives
    /// no names.
    /// </summary>
    private static string[] Names(string names) => names.Split(' ', StringSplitOptions.RemoveEmptyEntries).OrderBy(name => name).ToArray();

    private sealed class TestLogger : IIdeaStructuredLogger
    {
    }

    private sealed class Scene : SceneViewModel3DBase
    {
        public Scene(IIdeaStructuredLogger logger) : base(logger)
        {
        }
    }

    private sealed class Item : ViewModel3DBase
    {
        private readonly string _name;
        private readonly bool _selectable;

        public Item(ISceneViewModel3D scene, string name, IIdeaStructuredLogger logger, bool selectable = true) : base(scene, logger)
        {
            _name = name;
            _selectable = selectable;
        }

        /// <summary>
        /// Only the item built with selectable false refuses selection.
        /// </summary>
        public override bool CanBeSelected => _selectable;

        public override string GetName() => _name;
    }

    private sealed class Holder : NotifyWithTracingBase
    {
        private ObservableCollection<int> _items = new();

        public Holder(IIdeaStructuredLogger logger) : base(logger)
        {
        }

        /// <summary>
        /// The setter goes through SetProperty, so replacing the collection raises the change that
        /// CollectionObserver uses to move its subscription.
        /// </summary>
        public ObservableCollection<int> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
    }

    /// <summary>The toolbar's view of a scene, as a scene controller gives it.</summary>
    private sealed class SceneTarget : ISceneToolbarTarget
    {
        /// <summary>
        /// The toolbar reads the mode and view type straight from this scene and writes them back
        /// through the two setters.
        /// </summary>
        private readonly SceneViewModel3DBase _scene;

        public SceneTarget(SceneViewModel3DBase scene, IIsolationHandler isolation)
        {
            _scene = scene;
            Isolate = isolation.IsolateCommand;
            Hide = isolation.HideCommand;
            ResetVisibility = isolation.ResetVisibilityCommand;
            // Only DefaultActivity and ViewType changes are relayed, each under the name of the
            // target property that reads it; any other scene change is ignored.
            scene.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(SceneViewModel3DBase.DefaultActivity))
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LeftButton)));
                }
                else if (e.PropertyName == nameof(SceneViewModel3DBase.ViewType))
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ViewType)));
                }
            };
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public DefaultInteractionActivity? LeftButton => _scene.DefaultActivity;

        public SceneViewType? ViewType => _scene.ViewType;

        public ICommand Isolate { get; }

        public ICommand Hide { get; }

        public ICommand ResetVisibility { get; }

        /// <summary>
        /// ZoomFit and Home are do-nothing commands that exist only so the view group can be built.
        /// </summary>
        public ICommand ZoomFit { get; } = new PrideZa.Mvvm.Command.DelegateCommandWithTracing(() => { }, "Zoom Fit", Logger);

        public ICommand Home { get; } = new PrideZa.Mvvm.Command.DelegateCommandWithTracing(() => { }, "Home", Logger);

        public void SetLeftButton(DefaultInteractionActivity mode) => _scene.DefaultActivity = mode;

        public void SetViewType(SceneViewType viewType) => _scene.PickViewType(viewType);
    }
}
