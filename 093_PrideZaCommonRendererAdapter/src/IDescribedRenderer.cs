using PrideZa.Common.Presentation3D.Interfaces;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>
/// A renderer that states what it draws in a description made on its queue: the <see cref="ChangeList"/> marks it by
/// queueing <see cref="DescribeAction"/> under <see cref="DescribeKey"/> on <see cref="Queue"/>, so that changes made
/// while a description is queued fold into that one description.
/// </summary>
public interface IDescribedRenderer : IRenderer
{
    /// <summary>The queue the renderer's scene work runs on.</summary>
    SceneWorkQueue Queue { get; }

    /// <summary>The key the description is queued under, the same every time.</summary>
    string DescribeKey { get; }

    /// <summary>Describes the renderer again and commits what changed.</summary>
    Action<SceneWork> DescribeAction { get; }
}
