namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Mouse button reported alongside a <see cref="PointerEvent"/>.
/// </summary>
public enum PointerButton
{
    /// <summary>
    /// Implicit values are 0, 1 and 2, so reordering members changes their integer values.
    /// </summary>
    Left,
    Middle,
    Right,

    /// <summary>The WinForms control's name for <see cref="Left"/>.</summary>
    Primary = Left,

    /// <summary>The WinForms control's name for <see cref="Right"/>.</summary>
    Secondary = Right,
}
