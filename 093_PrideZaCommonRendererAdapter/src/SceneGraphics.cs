using System.Linq.Expressions;

using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>Scene settings the renderers read: the sample count and whether to use the software
/// (WARP) device.</summary>
public static class SceneGraphics
{
    /// <summary>The samples the antialiasing settings ask for.</summary>
    public static int ReadSampleCount(ISettings<GeneralSettings> settings)
    {
        Scene3d graphics = settings.Fetch<Scene3d>(root => root.Graphics.Scene3d);

        return SampleCountOf(graphics.EnableAntialiasing, (int)graphics.AntialiasingSampleNumber);
    }

    /// <summary>One sample when there is nothing to smooth, else what the settings asked for.</summary>
    public static int SampleCountOf(bool antiAliasing, int samples)
    {
        // When antialiasing is off the sample count is ignored, e.g. (false, 8) gives 1 and (true,
        // 4) gives 4.
        return antiAliasing ? samples : 1;
    }

    /// <summary>WARP, the software device, when hardware acceleration is off.</summary>
    public static bool ReadUseWarp(ISettings<GeneralSettings> settings)
    {
        // The setting is negated: hardware acceleration on means WARP is not used.
        return !settings.Fetch<bool>(root => root.Graphics.Scene3d.UseHardwareAcceleration);
    }
}
