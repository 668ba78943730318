using PrideZa.Translation;
using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.Adapter
{
    /// <summary>
    /// What to tell the user while the app draws in software
    /// </summary>
    public static class SoftwareRenderingNotice
    {
        public static string? For(bool engineOnSoftware, bool hardwareAcceleration)
        {
            // There is nothing to show while the engine draws on hardware.
            if (!engineOnSoftware)
            {
                return null;
            }

            // Acceleration is switched on, yet the engine is on software, so the notice points to
            // the graphics card.
            return hardwareAcceleration
                ? Resources.IdeaRenderer_Notice_NoGraphicsCard
                // hardware acceleration is switched off, so a setting
                // rather than a failure
                : Resources.IdeaRenderer_Notice_HardwareAccelerationOff;
        }
    }
}
