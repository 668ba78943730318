using System.Windows.Input;
using System.Collections.Generic;
using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.Wpf;

/// <summary>
/// A rectangle drawn on a view, after it has been released.
/// </summary>
/// <param name="Mode">How the rectangle picks.</param>
/// <param name="Modifiers">Which modifier keys were down at the end.</param>
/// <param name="PickIds">What was taken.</param>
public sealed record ViewRectanglePick(
    RectangleMode Mode,
    ModifierKeys Modifiers,
    IReadOnlySet<uint> PickIds);
