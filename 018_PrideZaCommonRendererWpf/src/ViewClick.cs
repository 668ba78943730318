using System.Windows.Input;
using System.Collections.Generic;
using System.Numerics;
using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.Wpf;

/// <summary>
/// A click on a view — after the pick has been done, so what is under the pointer travels
/// with it.
/// </summary>
/// <param name="Button">The button released.</param>
/// <param name="ClickCount">1 for a single click; 2 for a double one.</param>
/// <param name="Modifiers">Which modifier keys were down at the click.</param>
/// <param name="At">Where the click was, in pixels.</param>
/// <param name="Hits">What was under it; empty when it was over nothing.</param>
public sealed record ViewClick(
    PointerButton Button,
    int ClickCount,
    ModifierKeys Modifiers,
    Vector2 At,
    IReadOnlyList<PickHit> Hits);
