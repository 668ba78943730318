using AnalysisModel;
using ConModeler.ConnectionPlugIn;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using SyneLin.Connections.Model;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Connections.PresentationLogic.Scene.Labels;
using PrideZa.SharedSettings.Models;
using PrideZa.SteelCommon.Scene3D.Dimensions;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

/// <summary>
/// Renderer behind report connection images when IReportSceneSettings.UseNewScene is true, with the
/// legacy renderers as the alternative. Each call takes the connection model and already prepared
/// scene data, and the interface has no initialize step and no disposal. Empty inputs mean draw
/// none: pass an empty ConnectionSceneLoads or an empty dimension list. Only the design render
/// needs the analysis type, and only the results render takes the analysis model; the check render
/// works from results data alone. The unclipped render switches member labels with a bool instead
/// of a labels object. Every method is asynchronous, accepts a cancellation token and returns the
/// picture as a stream.
/// </summary>
public interface INewSceneImageRenderer
{
	/// <summary>
	/// Renders a design 3D model of the connection.
	/// </summary>
	/// <param name="model">Used model</param>
	/// <param name="analysisType">The analysis type of the connection.</param>
	/// <param name="loads">All loads rendered by the new scene. Pass an empty <see cref="T:PrideZa.Connections.PresentationLogic.Scene.ConnectionSceneLoads" /> for none.</param>
	/// <param name="dimensions">Dimensions to draw. Pass an empty list for none.</param>
	/// <param name="options">Display options of the scene.</param>
	/// <param name="settings">User settings, typically from settings.</param>
	/// <param name="graphics">All color and opacity settings, typically from settings.</param>
	Task<Stream> RenderDesignImageAsync(IConnectionModel model, ConnectionHeaderData.AnalysisCheckType analysisType, ConnectionSceneLoads loads, IReadOnlyList<ConnectionDimension> dimensions, ConnectionSceneOptions options, ViewportSettings settings, Graphics graphics, CancellationToken cancellationToken);

	/// <summary>
	/// Renders a results 3D model of the connection.
	/// </summary>
	/// <param name="model">Used model</param>
	/// <param name="loads">All loads rendered by the new scene. Pass an empty <see cref="T:PrideZa.Connections.PresentationLogic.Scene.ConnectionSceneLoads" /> for none.</param>
	/// <param name="boltForces">Bolt forces to draw.</param>
	/// <param name="settings">User settings, typically from settings.</param>
	/// <param name="graphics">All color and opacity settings, typically from settings.</param>
	/// <param name="analysisModel">The analysis model of the connection.</param>
	/// <param name="resultsData">The results of the connection.</param>
	/// <param name="resultsSettingsGlobal">The result settings of the model.</param>
	Task<Stream> RenderResultsImageAsync(IConnectionModel model, ConnectionSceneLoads loads, ConnectionSceneBoltForces boltForces, ViewportSettings settings, Graphics graphics, IAnalysisModel analysisModel, IResultsData resultsData, IResultsSettingsGlobal resultsSettingsGlobal, CancellationToken cancellationToken);

	/// <summary>
	/// Renders a check image of the connection for the reports.
	/// </summary>
	/// <param name="model">Used model</param>
	/// <param name="check">The check to render.</param>
	/// <param name="boltForces">Bolt forces to draw.</param>
	/// <param name="options">Display options of the scene.</param>
	/// <param name="settings">User settings, typically from settings.</param>
	/// <param name="graphics">All color and opacity settings, typically from settings.</param>
	/// <param name="resultsData">The results of the connection.</param>
	/// <param name="resultsSettingsGlobal">The result settings of the model.</param>
	Task<Stream> RenderCheckImageAsync(IConnectionModel model, ConnectionSceneCheck check, ConnectionSceneBoltForces boltForces, ConnectionSceneOptions options, ViewportSettings settings, Graphics graphics, IResultsData resultsData, IResultsSettingsGlobal resultsSettingsGlobal, CancellationToken cancellationToken);

	/// <summary>
	/// Renders a clipping box image of the connection.
	/// </summary>
	/// <param name="model">Used model.</param>
	/// <param name="box">The clipping box geometry.</param>
	/// <param name="labels">The labels of the clipping box.</param>
	/// <param name="dimensions">Dimensions to draw.</param>
	/// <param name="settings">User settings, typically from settings.</param>
	/// <param name="graphics">All color and opacity settings, typically from settings.</param>
	Task<Stream> RenderClippingBoxImageAsync(IConnectionModel model, ClippingBoxSceneGeometry box, ClippingBoxLabels labels, IReadOnlyList<ConnectionDimension> dimensions, ViewportSettings settings, Graphics graphics, CancellationToken cancellationToken);

	/// <summary>
	/// Renders an unclipped image of the connection. <paramref name="memberLabels"/> toggles
	/// the member labels.
	/// </summary>
	Task<Stream> RenderUnclippedBoxImageAsync(IConnectionModel model, bool memberLabels, ViewportSettings settings, Graphics graphics, CancellationToken cancellationToken);
}
