namespace CI.Services.Common.Setup
{
    /// <summary>The 3D graphics the user prefers for the scene.</summary>
    public enum RendererType
    {
        WpfToDirect3D11,
        Vulkan,
    }
}
