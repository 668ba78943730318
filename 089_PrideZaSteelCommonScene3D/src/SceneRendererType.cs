using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SteelCommon.Scene3D;

/// <summary>
/// Maps the user's preference for 3D graphics (<see cref="Scene3d.Standard3dGraphics"/>) onto the scene's renderer type.
/// </summary>
public static class SceneRendererType
{
	public static RendererType From(Scene3d scene3d)
	{
		// Only these two preferences map. Any other value throws NotSupportedException instead of
		// falling back to a default.
		return scene3d.Standard3dGraphics switch
		{
			CI.Services.Common.Setup.RendererType.WpfToDirect3D11 => RendererType.Direct3D11,
			CI.Services.Common.Setup.RendererType.Vulkan => RendererType.Vulkan,
			_ => throw new System.NotSupportedException($"3D graphics {scene3d.Standard3dGraphics} is not supported"),
		};
	}
}
