using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.Connections.PresentationLogic.Services;

/// <summary>
/// The asynchronous path builds a report renderer from general settings, and the synchronous one
/// takes colors and scene settings from the caller. Both return a disposable renderer.
/// </summary>
public interface IModelImageRendererFactory
{
	/// <summary>
	/// Creates image renderer with colors set for reports
	/// </summary>
	Task<IModelImageRenderer> CreateForReportAsync(ISettings<GeneralSettings> generalSettings, CancellationToken cancellationToken);

	/// <summary>
	/// Creates an image renderer with specified colors and scene settings.
	/// </summary>
	/// <param name="colors">The color scheme for the renderer</param>
	/// <param name="scene3dSettings">The 3D scene settings (perspective projection, etc.)</param>
	/// <returns>Returns a model image renderer</returns>
	IModelImageRenderer Create(Colors colors, Scene3d scene3dSettings);
}
