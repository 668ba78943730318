namespace PrideZa.Common.Renderer.Core;

/// <summary>How a <see cref="CameraState"/> turns what it sees into a picture.</summary>
public enum CameraProjection
{
    /// <summary>Farther things are drawn smaller.</summary>
    Perspective,

    /// <summary>Parallel lines stay parallel; depth does not change the size.</summary>
    Orthographic,

    /// <summary>The legacy viewport's name for <see cref="Orthographic"/>.</summary>
    Parallel = Orthographic,

    /// <summary>The legacy viewport's name for the non-parallel view, <see cref="Perspective"/>.</summary>
    Isometric = Perspective,
}
