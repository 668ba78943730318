/*
 * Copies the renderer, hardware acceleration, anti-aliasing and shadow choices from Scene3d into
 * one scene's presentation settings.
 */
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SteelCommon.Scene3D;

/// <summary>
/// Copies the user's 3D-graphics choices into one scene's presentation settings.
/// </summary>
public static class Scene3dPreferences
{
	public static void Apply(PresentationSettingsViewModel presentationSettings, Scene3d scene3d)
	{
		// Assigned first, so an unsupported renderer type throws before any setting changes; an
		// unsupported sampling value throws later, after the renderer, acceleration and
		// anti-aliasing are already set.
		presentationSettings.Renderer = SceneRendererType.From(scene3d);
		presentationSettings.HardwareAcceleration = scene3d.UseHardwareAcceleration;
		presentationSettings.AntiAliasing = scene3d.EnableAntialiasing;
		presentationSettings.AntiAliasingSamples = ToSamplesCount(scene3d.AntialiasingSampleNumber);
		// Shadows are either realistic or off; no other shadow mode is reachable from here.
		presentationSettings.Rendered.Shadows = scene3d.ShadeVisibility ? ShadowMode.Realistic : ShadowMode.None;
	}

	private static AntialiasingSamplesCount ToSamplesCount(CI.Services.Common.Setup.Sampling sampling)
	{
		// Only the four listed sampling values map; any other value throws NotSupportedException.
		return sampling switch
		{
			CI.Services.Common.Setup.Sampling.X2 => AntialiasingSamplesCount.X2,
			CI.Services.Common.Setup.Sampling.X4 => AntialiasingSamplesCount.X4,
			CI.Services.Common.Setup.Sampling.X8 => AntialiasingSamplesCount.X8,
			CI.Services.Common.Setup.Sampling.X16 => AntialiasingSamplesCount.X16,
			_ => throw new System.NotSupportedException($"Anti-aliasing sampling {sampling} is not supported"),
		};
	}
}
