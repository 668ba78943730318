using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>The renderer's structured log: which renderer runs and how it failed.</summary>
public interface IRendererLogger : IIdeaStructuredLogger
{
    /// <summary>The renderer named <paramref name="name"/> was chosen.</summary>
    [IdeaLog(LogLevel.Info)]
    void RendererChosen(string name);

    /// <summary>The renderer failed to start, with a failure of <paramref name="failureType"/>.</summary>
    [IdeaLog(LogLevel.Error)]
    void RendererStartFailed(string failureType);

    /// <summary>Rendering stopped after the start, with a failure of <paramref name="failureType"/>.</summary>
    [IdeaLog(LogLevel.Error)]
    void RenderingStopped(string failureType);
}
