using PrideZa.Geometry;
using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// One thing drawn: a mesh in a pose, with its colour and the categories it answers to.
/// Host code never holds one of these across a frame — it holds an <see cref="InstanceHandle"/>
/// and changes the scene through the <see cref="SceneTransaction"/>, so what the device sees is
/// always a consistent set.
/// </summary>
public readonly record struct Instance(
    Mesh Mesh,
    Matrix44 Transform,
    Vector4 Color,
    CategoryMask Categories)
{
    /// <summary>
    /// Default dropout threshold for <see cref="MinimumPixelSize"/>, in pixels.
    /// </summary>
    public const float DefaultMinimumPixelSize = 2f;

    /// <summary>
    /// Initializers run only through the constructor, so default(Instance) has this false and
    /// MinimumPixelSize 0.
    /// </summary>
    public bool Visible { get; init; } = true;
    /// <summary>
    /// DropBelowPixels raises this to the detail chain's NothingBelowPixels when that is larger.
    /// Example: 2 here and a chain at 5 drop at 5, and a FadeBelowPixelSize of 8 then fades across
    /// 5 to 8.
    /// </summary>
    public float MinimumPixelSize { get; init; } = DefaultMinimumPixelSize;

    /// <summary>
    /// Screen-space size in pixels below which the instance starts fading out. It fades only when
    /// this lies above <see cref="DropBelowPixels"/>; 0 (the default) never fades.
    /// </summary>
    public float FadeBelowPixelSize { get; init; }

    /// <summary>Where the drop threshold falls on this instance: the larger of <see cref="MinimumPixelSize"/> and the size below which its detail chain draws nothing.</summary>
    internal float DropBelowPixels => MathF.Max(MinimumPixelSize, Detail?.NothingBelowPixels ?? 0f);

    /// <summary>
    /// Whether there is a band to fade across: only when the fade starts above the size at which
    /// the instance drops out.
    /// </summary>
    internal bool Fades => FadeBelowPixelSize > DropBelowPixels;

    /// <summary>
    /// When this is null, the drop threshold is MinimumPixelSize alone.
    /// </summary>
    public DetailChain? Detail { get; init; }

    /// <summary>
    /// Shading. <see cref="Material.Lit"/> (the default) interacts with the scene's lighting
    /// rig; <see cref="Material.Flat"/> draws the color as-is — for buses, brackets, plates
    /// and labels whose color must read exactly as drawn.
    /// </summary>
    public Material Material { get; init; } = Material.Lit;

    /// <summary>
    /// Volume and plane-with-thickness meshes blend over what is behind them instead of
    /// hiding it, sorted back to front; they still get the mark and the clipping.
    /// </summary>
    public bool Transparent { get; init; }

    /// <summary>
    /// Ignores every clipping plane: the labels, a mark standing on the plane it marks, and the
    /// interior around a connected-cut cap.
    /// </summary>
    public bool Unclippable { get; init; }

    /// <summary>
    /// What a primary click on it reports, and what hover outlines: the host's own model index,
    /// origin 1, <c>0</c> for none. Travels in the instance record, so selection follows an
    /// instance through re-batching with no lookup table.
    /// </summary>
    public uint PickId { get; init; }
}
