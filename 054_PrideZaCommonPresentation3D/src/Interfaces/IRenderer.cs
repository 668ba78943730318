namespace PrideZa.Common.Presentation3D.Interfaces;

/// <summary>
/// What draws one object of a scene; a renderer manager makes one per object and cleans it up when the object
/// leaves the scene or the scene is replaced.
/// </summary>
public interface IRenderer
{
    /// <summary>Drops what the renderer drew and its bindings.</summary>
    void Cleanup();
}
