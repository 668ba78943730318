namespace PrideZa.Common.Renderer.Core;

/// <summary>What a drag with the left button does in a <see cref="ViewInput"/>.</summary>
public enum LeftButtonMode
{
    /// <summary>Clicks pick and a drag draws a selection rectangle; the default.</summary>
    Select,

    /// <summary>A drag moves the view.</summary>
    Pan,

    /// <summary>A drag turns the view about what is under the cursor.</summary>
    Orbit,

    /// <summary>Dragging up zooms in about the press point, dragging down zooms out.</summary>
    Zoom,

    /// <summary>A drag draws a rectangle that the view then zooms to.</summary>
    ZoomToRectangle,

    /// <summary>The left button does nothing.</summary>
    None,

    /// <summary>Dragging up zooms in about the middle of the view, dragging down zooms out.</summary>
    DollyZoomAtCenter,

    /// <summary>A drag turns the view about its target, as a turntable.</summary>
    OrbitWithLayoutTurntable,

    /// <summary>The toolbar's name for <see cref="Select"/>.</summary>
    Selection = Select,

    /// <summary>The toolbar's name for <see cref="Orbit"/>.</summary>
    Rotate = Orbit,
}
