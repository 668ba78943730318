namespace PrideZa.Common.Renderer.Core;

/// <summary>Handle to a geometry-attached text record of a <see cref="Scene"/>.</summary>
public sealed class LabelHandle : SceneHandle
{
    /// <summary>
    /// Internal, so only this assembly creates handles; addedBy is passed to the base.
    /// </summary>
    internal LabelHandle(Scene scene, SceneTransaction addedBy) : base(scene, addedBy)
    {
    }
}
