using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Media;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Wpf;
using PrideZa.Common.Wpf3D;

namespace PrideZa.ModelCoordinator.Renderer.Wpf;

/// <summary>
/// Stands in for one part of the scene - a member, a bolt, a weld - as a select-able item
/// nested under the <see cref="SceneViewportAutomationPeer">viewport</see> it sits in.
/// <para>
/// A selection made that way runs through the same path a mouse click takes. A part that has
/// not been drawn reports no location, so a client can tell a visible part from a hidden one.
/// </para>
/// </summary>
/// <param name="viewport">The peer whose container holds this one.</param>
/// <param name="view">The scene it picks into, and the one that decides what may be selected.</param>
/// <param name="renderView">The control that draws it - the source of locations and of focus.</param>
/// <param name="viewModel">The model part this peer stands in for.</param>
internal sealed class ScenePartAutomationPeer(
  SceneViewportAutomationPeer viewport,
  SceneView view,
  PrideZa.Common.Renderer.Wpf.RenderView renderView,
  ViewModel3DBase viewModel)
  : AutomationPeer, ISelectionItemProvider
{
  /// <summary>
  /// The model part this peer stands in for.
  /// </summary>
  public ViewModel3DBase ViewModel { get; } = viewModel;

  #region ISelectionItemProvider

  public bool IsSelected => ViewModel.IsSelected;

  /// <summary>
  /// The viewport's peer is the container that clients read the selection from.
  /// </summary>
  public IRawElementProviderSimple SelectionContainer => ProviderFromPeer(viewport);

  public override object? GetPattern(PatternInterface patternInterface)
    => patternInterface == PatternInterface.SelectionItem ? this : null;

  // Selects in `view` as a viewport click would, so the selection runs through the same path.
  public void Select() => Click(shift: false, control: false);

  /// <summary>
  /// Adding is sent as a Control-click and removing as a Shift-click; the view decides what each
  /// does.
  /// </summary>
  public void AddToSelection() => Click(shift: false, control: true);

  public void RemoveFromSelection() => Click(shift: true, control: false);

  // A click handler returns nothing; refuse the call loudly when the view will not honor it.
  private void Click(bool shift, bool control)
  {
    // ElementNotEnabledException is what UI Automation expects from a disabled element.
    if (!renderView.IsEnabled)
    {
      throw new ElementNotEnabledException();
    }

    if (!view.Select(ViewModel, shift, control))
    {
      throw new InvalidOperationException(
        $"'{ViewModel.GetName()}' cannot be selected now: a guided pick runs in the view, " +
        "or the view draws it no more.");
    }
  }

  #endregion

  #region Placement on the screen

  /// <summary>
  /// Where the part sits on the screen, or <c>null</c> when the view draws none or cannot be
  /// shown. <see cref="GetBoundingRectangleCore"/> and <see cref="GetClickablePointCore"/> are
  /// both served from this placement.
  /// <para>
  /// The footprint is in the view's pixels; the control is measured in device-independent
  /// ones, so every point is divided through the DPI of the screen the view sits on.
  /// </para>
  /// </summary>
  private (Rect Bounds, Point Clickable)? OnScreen()
  {
    // PointToScreen throws when the control is not connected to a presentation source, so that
    // case reports no placement.
    if (!renderView.IsVisible || PresentationSource.FromVisual(renderView) == null
      || view.FootprintOf(ViewModel) is not { } footprint)
    {
      return default;
    }

    DpiScale dpi = VisualTreeHelper.GetDpi(renderView);
    // At a scale of 1.5, a view pixel of (300, 150) becomes (200, 100) before the screen
    // conversion.
    Point ToScreen(System.Numerics.Vector2 pixel) =>
      renderView.PointToScreen(new Point(pixel.X / dpi.DpiScaleX, pixel.Y / dpi.DpiScaleY));

    // A Rect built from two corners is normalized, whichever corner comes out smaller.
    return (
      new Rect(ToScreen(footprint.Min), ToScreen(footprint.Max)),
      ToScreen(footprint.Point));
  }

  #endregion

  #region IRawElementProviderSimple

  protected override string GetNameCore() => ViewModel.GetName();

  protected override string GetClassNameCore() => ViewModel.GetType().Name;

  protected override AutomationControlType GetAutomationControlTypeCore()
    => AutomationControlType.ListItem;

  protected override string GetItemStatusCore() => ViewModel.IsHighlighted ? "Highlighted" : "";

  protected override Rect GetBoundingRectangleCore() =>
    OnScreen() is { } placement ? placement.Bounds : Rect.Empty;

  /// <summary>
  /// Off-screen and no placement are one answer, so an undrawn part reads as hidden.
  /// </summary>
  protected override bool IsOffscreenCore() => OnScreen() == null;

  /// <summary>
  /// NaN marks that the part offers no clickable point.
  /// </summary>
  protected override Point GetClickablePointCore() =>
    OnScreen() is { } placement ? placement.Clickable : new Point(double.NaN, double.NaN);

  protected override string GetAcceleratorKeyCore() => "";
  protected override string GetAccessKeyCore() => "";
  protected override string GetAutomationIdCore() => "";
  protected override string GetHelpTextCore() => "";
  protected override string GetItemTypeCore() => "";
  protected override List<AutomationPeer>? GetChildrenCore() => null;
  protected override AutomationPeer? GetLabeledByCore() => null;
  protected override AutomationOrientation GetOrientationCore() => AutomationOrientation.None;
  protected override bool HasKeyboardFocusCore() => false;
  protected override bool IsContentElementCore() => true;
  protected override bool IsControlElementCore() => true;
  /// <summary>
  /// This follows the control, matching the check Click makes.
  /// </summary>
  protected override bool IsEnabledCore() => renderView.IsEnabled;
  protected override bool IsKeyboardFocusableCore() => false;
  protected override bool IsPasswordCore() => false;
  protected override bool IsRequiredForFormCore() => false;

  /// <summary>
  /// Parts are not keyboard-focusable, so a focus request is refused.
  /// </summary>
  protected override void SetFocusCore()
    => throw new InvalidOperationException("A part of the scene takes no keyboard focus.");

  #endregion
}
