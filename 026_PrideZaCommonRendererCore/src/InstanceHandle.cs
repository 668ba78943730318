namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// A foothold on one instance for changing it after it has been added to the scene.
/// </summary>
public sealed class InstanceHandle : SceneHandle
{
    /// <summary>
    /// This is internal, so only this assembly creates handles, each bound to its scene and adding
    /// transaction.
    /// </summary>
    internal InstanceHandle(Scene scene, SceneTransaction addedBy) : base(scene, addedBy) { }
}
