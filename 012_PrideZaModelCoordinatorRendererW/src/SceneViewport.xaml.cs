using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using System.Windows.Media;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.ContextMenu;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.Wpf;

namespace PrideZa.ModelCoordinator.Renderer.Wpf;

public sealed partial class SceneViewport : IDisposable
{
  // The tip's size in points, fixed - like the context menu's - so it reads the same
  // wherever the window sits.
  private const double TipPoints = 10.0;

  private readonly PrideZa.Common.Renderer.Wpf.RenderView _renderView;
  private readonly ViewModelScene _scene;
  private readonly SceneView _view;
  private readonly IEntityDescriptionProvider _descriptions;
  private SceneViewContextMenu? _contextMenu;

  // Where the press that opened the context menu landed, in device pixels.
  private System.Numerics.Vector2 _lastClickAt;

  public SceneViewport(
    PrideZa.Common.Renderer.Wpf.RenderView renderView,
    ViewModelScene scene,
    SceneView view,
    IEntityDescriptionProvider descriptions)
  {
    InitializeComponent();

    _renderView = renderView;
    _scene = scene;
    _view = view;
    _descriptions = descriptions;

    ViewHost.Child = renderView;
    // Points to device-independent pixels.
    Tip.FontSize = TipPoints * 96.0 / 72.0;

    renderView.Clicked += OnClicked;
    renderView.RectanglePicked += OnRectanglePicked;
    // The view's own method is the handler, so Dispose removes it by the same method group.
    renderView.HoverChanged += view.Hover;
    renderView.MouseMove += OnMouseMove;
    renderView.PreviewMouseDown += OnPressed;
    view.PickPromptChanged += OnPickPromptChanged;
    view.HighlightChanged += OnHighlightChanged;
    scene.LeftButtonChanged += ShowLeftButton;
    scene.BusyChanged += OnBusyChanged;
    // Only the models in the view at this point are watched for IsDisabled.
    foreach (SceneViewModel3DBase viewed in view.ViewModels)
    {
      viewed.PropertyChanged += OnModelPropertyChanged;
    }

    // The handlers react only to changes, so the current state is shown once here.
    ShowLeftButton();
    ShowBusy();
    ShowDisabled();
  }

  /// <summary>
  /// The content laid over the top of the scene. Drawn above every covering layer, so its
  /// buttons keep working.
  /// </summary>
  public UIElement? ControlBar
  {
    get => (UIElement?)Bar.Content;
    set => Bar.Content = value;
  }

  /// <summary>
  /// Content laid over the scene.
  /// </summary>
  public object? OverlayContent
  {
    get => Overlay.Content;
    set => Overlay.Content = value;
  }

  /// <summary>
  /// The template the overlay's content shows with, set from the hosting window so the scene
  /// is built without its window.
  /// </summary>
  public DataTemplate? OverlayContentTemplate
  {
    get => Overlay.ContentTemplate;
    set => Overlay.ContentTemplate = value;
  }

  /// <summary>
  /// Whether the overlay sits on its own line <i>under</i> the control band rather than on top
  /// of it. The band's own height governs whether it fits.
  /// </summary>
  public bool OverlayContentBelowControlBar
  {
    get => Grid.GetRow(Overlay) == 1;

    set
    {
      // Below the bar, the overlay takes row 1 alone; on top of it, the overlay spans both rows
      // from row 0.
      Grid.SetRow(Overlay, value ? 1 : 0);
      Grid.SetRowSpan(Overlay, value ? 1 : 2);
    }
  }

  /// <summary>
  /// The statistics that lie over the scene, or null to show none.
  /// </summary>
  public string? StatisticsText
  {
    // Statistics is the TextBlock itself, so visibility must be read back rather than
    // assuming it; reading it as null would let Visibility and Text drift apart.
    get => Statistics.Visibility == Visibility.Visible ? Statistics.Text : null;

    set
    {
      Statistics.Text = value ?? "";
      Statistics.Visibility = value == null ? Visibility.Collapsed : Visibility.Visible;
    }
  }

  /// <summary>
  /// The context menu a press in the view opens, or null to open none.
  /// </summary>
  public SceneViewContextMenu? SceneContextMenu
  {
    get => _contextMenu;

    set
    {
      // The old menu is detached first, so replacing or clearing the menu leaves only one Opened
      // handler live.
      if (_contextMenu != null)
      {
        _contextMenu.Opened -= OnContextMenuOpened;
      }

      _contextMenu = value;

      if (value != null)
      {
        value.Opened += OnContextMenuOpened;
      }
    }
  }

  public void Dispose()
  {
    // Clearing the menu through the setter detaches its Opened handler.
    SceneContextMenu = null;
    _renderView.Clicked -= OnClicked;
    _renderView.RectanglePicked -= OnRectanglePicked;
    _renderView.HoverChanged -= _view.Hover;
    _renderView.MouseMove -= OnMouseMove;
    _renderView.PreviewMouseDown -= OnPressed;
    _view.PickPromptChanged -= OnPickPromptChanged;
    _view.HighlightChanged -= OnHighlightChanged;
    _scene.LeftButtonChanged -= ShowLeftButton;
    _scene.BusyChanged -= OnBusyChanged;
    foreach (SceneViewModel3DBase viewed in _view.ViewModels)
    {
      viewed.PropertyChanged -= OnModelPropertyChanged;
    }
  }

  // The window may move between monitors, and a cursor image is sized in device pixels.
  protected override void OnDpiChanged(DpiScale oldDpi, DpiScale newDpi)
  {
    base.OnDpiChanged(oldDpi, newDpi);

    ShowCursor();
  }

  protected override AutomationPeer OnCreateAutomationPeer()
    => new SceneViewportAutomationPeer(this, _view, _renderView);

  protected override void OnKeyDown(KeyEventArgs e)
  {
    base.OnKeyDown(e);

    // The view sees Escape and Shift the way a kernel that owns its window would see them,
    // so a cancel and a modifier apply the same with whichever window holds the focus.
    if (e.Key == Key.Escape)
    {
      // The modifiers are read as they stand when Escape goes down.
      _view.EscapePressed(ShiftHeld(Keyboard.Modifiers), ControlHeld(Keyboard.Modifiers));
    }
  }

  protected override void OnKeyUp(KeyEventArgs e)
  {
    base.OnKeyUp(e);

    if (e.Key == Key.Escape)
    {
      _view.EscapeReleased();
    }
    else if (e.Key == Key.Enter || e.Key == Key.Return)
    {
      // Enter is acted on only at release; a press does nothing here.
      _view.EnterReleased();
    }
  }

  private static bool ShiftHeld(ModifierKeys modifiers) => modifiers.HasFlag(ModifierKeys.Shift);

  private static bool ControlHeld(ModifierKeys modifiers) => modifiers.HasFlag(ModifierKeys.Control);

  private void OnClicked(ViewClick click)
  {
    // This is stored before the view handles the click, so a menu that this click opens is placed
    // at this press.
    _lastClickAt = click.At;
    _view.Click(click.Button, click.Hits, ShiftHeld(click.Modifiers), ControlHeld(click.Modifiers));

    // A press that also ends a double click follows the single click it culminates, as a
    // kernel that owns its window would deliver the two one after the other.
    if (click.ClickCount == 2)
    {
      _view.DoubleClick(click.Button, click.Hits);
    }
  }

  private void OnContextMenuOpened(IReadOnlyList<ContextMenuItemViewModel> items)
  {
    // The click arrived in device pixels; the menu is placed in device-independent ones.
    DpiScale dpi = VisualTreeHelper.GetDpi(this);
    Menu.ContextMenuItems = items;
    // At a scale of 1.5, a press at (300, 150) opens the menu at (200, 100); fractions are cut
    // off.
    Menu.OpenContextMenu(new System.Drawing.Point(
      (int)(_lastClickAt.X / dpi.DpiScaleX),
      (int)(_lastClickAt.Y / dpi.DpiScaleY)));
  }

  // A press in the view takes the keyboard focus, so the keys that follow reach this view.
  private void OnPressed(object sender, MouseButtonEventArgs e) => _renderView.Focus();

  private void OnRectanglePicked(ViewRectanglePick pick)
    => _view.Rectangle(pick.PickIds, ShiftHeld(pick.Modifiers), ControlHeld(pick.Modifiers));

  // The popup follows the pointer, laid over the scene.
  // The offset suits a pointer: off the cursor and clear of the buttons above.
  private void OnMouseMove(object sender, MouseEventArgs e)
  {
    Point position = e.GetPosition(TipLayer);
    Canvas.SetLeft(Tip, position.X + 3);
    Canvas.SetTop(Tip, position.Y + 5);
  }

  // The view may call this from off the UI thread, whenever a guided pick is armed.
  private void OnPickPromptChanged(string? prompt) => Dispatcher.Invoke(() =>
  {
    Tip.Text = prompt ?? "";
    Tip.Visibility = prompt == null ? Visibility.Collapsed : Visibility.Visible;

    // Armed, a pick has every click that follows it; the cursor shows what a click does.
    ShowCursor();
  });

  // What the scene highlights at the pointer right now; the bar shows its description.
  private void OnHighlightChanged(ViewModel3DBase? highlighted)
    => Description.Text = highlighted == null ? "" : _descriptions.GetDescription(highlighted);

  private void ShowLeftButton()
  {
    _renderView.LeftButton = _scene.LeftButton;
    ShowCursor();
  }

  // The cursor shows the whole scene: a guided pick owns the left button while it runs, and
  // its cross wins over the mode's picture.
  private void ShowCursor() => _renderView.Cursor =
    _view.PickPrompt != null
      ? Cursors.Cross
      : ModeCursors.Of(_scene.LeftButton, VisualTreeHelper.GetDpi(this).DpiScaleX);

  // The scene's run may finish on another thread, so the read waits its turn on the UI one.
  private void OnBusyChanged() => Dispatcher.BeginInvoke(ShowBusy);

  private void ShowBusy() => Busy.IsWorking = _scene.IsBusy;

  // IsDisabled may change on any thread; the state is shown on the UI one.
  private void OnModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
  {
    if (e.PropertyName == nameof(SceneViewModel3DBase.IsDisabled))
    {
      // Invoke blocks the caller until the tint is updated.
      Dispatcher.Invoke(ShowDisabled);
    }
  }

  // The viewport is disabled only when every model in it is; the tint then covers it whole.
  private void ShowDisabled()
  {
    // All is true for no models, so an empty view shows as disabled.
    bool disabled = _view.ViewModels.All(model => model.IsDisabled);
    // Disabling Root disables every layer under it, the control bar and overlay included.
    Root.IsEnabled = !disabled;
    DisabledTint.Visibility = disabled ? Visibility.Visible : Visibility.Collapsed;
  }
}
