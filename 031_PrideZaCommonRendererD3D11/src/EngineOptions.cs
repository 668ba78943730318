namespace PrideZa.Common.Renderer.D3D11;

/// <summary>How the renderer is to be constructed.</summary>
public sealed record EngineOptions
{
    /// <summary>
    /// A substring of the adapter's description to pick, or null for no preference.
    /// </summary>
    public string? AdapterNameContains { get; init; }

    /// <summary>
    /// Renders on the CPU instead of a GPU.
    /// </summary>
    public bool UseWarp { get; init; }

    /// <summary>The sample count we aim for.</summary>
    public int SampleCount { get; init; } = 4;

    /// <summary>
    /// Whether multisampled views are used when rendering on WARP.
    /// </summary>
    public bool MultisampleViewsOnWarp { get; init; }
}
