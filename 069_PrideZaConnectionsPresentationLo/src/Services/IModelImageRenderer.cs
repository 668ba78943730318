using AnalysisModel;
using ConModeler.ConnectionPlugIn;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Strategies;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.SteelCommon.Scene3D;

namespace PrideZa.Connections.PresentationLogic.Services;

/// <summary>
/// Disposable, so release it after rendering. The first two renders position the camera through an
/// IViewportSettingsStrategy, while the clipping box render takes plain ViewportSettings. Every
/// call is asynchronous, takes a cancellation token and yields the picture as a stream.
/// </summary>
public interface IModelImageRenderer : IDisposable
{
	/// <summary>
	/// Renders a visual model of the connection from scratch.
	/// </summary>
	Task<Stream> RenderImageAsync(IConnectionDataRepository connectionDataRepository, IViewportSettingsStrategy viewportSettingsStrategy, ConnectionDrawingSetup drawingSetup, CancellationToken cancellationToken);

	/// <summary>
	/// Render a visual model of the connection with check results.
	/// </summary>
	Task<Stream> RenderImageResultsAsync(IViewportSettingsStrategy viewportSettingsStrategy, ConnectionDrawingSetup drawSetup, CheckSetupData checkSetup, ISteelSettingsProvider steelSettingsProvider, IConnectionDataRepository connectionDataRepository, IAnalysisModel analysisModel, IResultsData presentationResults, IResultsSettingsGlobal resultsSettingsGlobal, CancellationToken cancellationToken);

	/// <summary>
	/// Renders a visual model of the connection with a clipping box applied.
	/// </summary>
	Task<Stream> RenderClippingBoxAsync(IConnectionDataRepository connectionDataRepository, ViewportSettings imageSettings, ClippingBoxData data, ConnectionDrawingSetup drawSetup, CancellationToken cancellationToken);
}
