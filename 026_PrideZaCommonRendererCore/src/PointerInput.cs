using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary> Represents data about the mouse input used to interact with the scene. </summary>
public abstract record PointerResult;

/// <summary> A single paired press and release — or a run of <see cref="ClickCount"/> of those — at one position. </summary>
/// <param name="Button"> The button of the run. </param>
/// <param name="ClickCount"> The number of the run's clicks. </param>
/// <param name="At"> The position at the run's end, in pixels with the origin at the top left corner. </param>
public sealed record PointerClick(
    PointerButton Button,
    int ClickCount,
    Vector2 At) : PointerResult;

/// <summary> The screen space rectangle a drag selected. </summary>
/// <param name="Mode"> Whether the rectangle is to be added to others'. </param>
/// <param name="Corner"> One of its corners, in pixels with the origin at the top left corner. </param>
/// <param name="OppositeCorner"> The corner diagonally opposite the first one. </param>
public sealed record PointerRectangle(
    RectangleMode Mode,
    Vector2 Corner,
    Vector2 OppositeCorner) : PointerResult;
