/*
 * Pairs a renderer choice with an on-screen flag. ApplyTo copies only the renderer, then forces
 * hardware acceleration on and anti-aliasing, shadows, ambient occlusion and environment mapping
 * off.
 */
using PrideZa.Common.Presentation3D.ViewModels.Settings;

namespace PrideZa.Common.EyeshotRenderer;

public readonly record struct OffscreenGraphics(RendererType Renderer, bool WindowOnScreen)
{
    public void ApplyTo(PresentationSettingsViewModel presentationSettings)
    {
        presentationSettings.Renderer = Renderer;
        presentationSettings.AntiAliasing = false;
        presentationSettings.HardwareAcceleration = true;
        presentationSettings.Rendered.Shadows = ShadowMode.None;
        presentationSettings.Rendered.AmbientOcclusion = false;
        presentationSettings.Rendered.EnvironmentMapping = false;
    }
}
