/*
 * Turns each report picture request into a call on the new-scene renderer, building that call's
 * inputs (loads, dimensions, options, bolt forces, check data or clipping geometry) from the
 * connection repository and drawing setup at the moment of the call. Design and results pictures
 * always go to the new scene. The results path picks a check picture or a results picture from the
 * selected presentation. Only a clipping box picture can go to the wrapped legacy renderer, and
 * only when its plate is not found and the view is a custom one with no stored camera. The
 * graphics settings given at construction are passed to every new-scene call.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Connections.PresentationLogic.Scene.Dimensions;
using PrideZa.Connections.PresentationLogic.Scene.Labels;
using PrideZa.Connections.PresentationLogic.Strategies;
using PrideZa.Diagnostics;
using PrideZa.SharedSettings.Models;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

/// <summary>
/// Sends each report picture through the new scene, through the legacy one when the new one cannot show it - a clipping box without its plate and with a custom view
/// that has no stored camera.
/// </summary>
public sealed class SceneRoutingModelImageRenderer : IModelImageRenderer, IDisposable
{
    /// <summary>The diagnostics logger of the report rendering.</summary>
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.report.scenerouting");

    /// <summary>
    /// Gets only the clipping box calls the new scene cannot show, and is disposed together with
    /// this renderer.
    /// </summary>
    private readonly IModelImageRenderer legacy;
    /// <summary>
    /// Does every other picture. Nothing here disposes it.
    /// </summary>
    private readonly INewSceneImageRenderer newScene;
    private readonly Graphics graphics;

    /// <summary>
    /// None of the three arguments is checked for null here. A null one fails only when a picture
    /// first uses it.
    /// </summary>
    public SceneRoutingModelImageRenderer(IModelImageRenderer legacy, INewSceneImageRenderer newScene, Graphics graphics)
    {
        this.legacy = legacy;
        this.newScene = newScene;
        this.graphics = graphics;
    }

    /// <inheritdoc/>
    public Task<Stream> RenderImageAsync(IConnectionDataRepository connectionDataRepository, IViewportSettingsStrategy viewportSettingsStrategy, ConnectionDrawingSetup drawingSetup, CancellationToken cancellationToken)
    {
        var settings = viewportSettingsStrategy.ViewportSettings;
        // A missing ConnectionOperations throws here, before any picture is made. The model itself
        // is passed on as it is.
        var model = connectionDataRepository.ConnectionOperations!.ConnectionModel!;

        ideaLogger.LogDebug($"Report picture '{settings.Name}': new scene");
        // Every input is built afresh from the repository and the drawing setup. Nothing is kept
        // between two pictures.
        return newScene.RenderDesignImageAsync(model,
            connectionDataRepository.AnalysisType,
            ConnectionSceneLoads.From(connectionDataRepository, drawingSetup),
            OpenOperationDimensions.From(model, drawingSetup),
            ConnectionSceneOptions.From(drawingSetup),
            settings,
            graphics,
            cancellationToken);
    }

    /// <inheritdoc/>
    public Task<Stream> RenderImageResultsAsync(IViewportSettingsStrategy viewportSettingsStrategy, ConnectionDrawingSetup drawSetup, CheckSetupData checkSetup, ConnectionBasicTypes.SharedSettings.ISteelSettingsProvider steelSettingsProvider,
        IConnectionDataRepository connectionDataRepository, AnalysisModel.IAnalysisModel analysisModel, GALVENO.Results.Presenter.IResultsData presentationResults, GALVENO.Results.Presenter.IResultsSettingsGlobal resultsSettingsGlobal, CancellationToken cancellationToken)
    {
        var settings = viewportSettingsStrategy.ViewportSettings;
        var model = connectionDataRepository.ConnectionOperations!.ConnectionModel!;

        ideaLogger.LogDebug($"Report picture '{settings.Name}': new scene");

        // the forces are the same for checks and results - load them once
        var boltForces = ConnectionSceneBoltForces.From(connectionDataRepository, drawSetup, checkSetup, presentationResults, resultsSettingsGlobal);

        // The selected presentation alone picks the picture kind. A check picture gets the check
        // data and the drawing options. Any other presentation gets the results loads and the
        // analysis model, and neither kind gets the other kind's inputs.
        if (ConnectionSceneCheck.IsCheckPicture(drawSetup.SelectedPresentation))
        {
            return newScene.RenderCheckImageAsync(model,
                ConnectionSceneCheck.From(connectionDataRepository, drawSetup, checkSetup, presentationResults),
                boltForces,
                ConnectionSceneOptions.From(drawSetup),
                settings,
                graphics,
                presentationResults,
                resultsSettingsGlobal,
                cancellationToken);
        }

        return newScene.RenderResultsImageAsync(model,
            ConnectionSceneLoads.FromResults(connectionDataRepository, drawSetup),
            boltForces,
            settings,
            graphics,
            analysisModel,
            presentationResults,
            resultsSettingsGlobal,
            cancellationToken);
    }

    /// <inheritdoc/>
    public Task<Stream> RenderClippingBoxAsync(IConnectionDataRepository connectionDataRepository, ViewportSettings imageSettings, ClippingBoxData data, ConnectionDrawingSetup drawSetup, CancellationToken cancellationToken)
    {
        var model = connectionDataRepository.ConnectionOperations!.ConnectionModel!;
        var plate = ClippingBoxHelper.GetPlateForClippingBox(data.PlateId, model);
        // A found plate always goes to the new scene, whatever the view. Only a missing plate is
        // looked at further.
        if (plate == null)
        {
            // A missing plate with a standard view does not match here and goes on to the
            // unclipped new-scene picture. Only a custom view whose camera is not stored ends up
            // in the legacy renderer.
            if (imageSettings is CustomViewportSettings customSettings && !GalleryCamera.IsStored(customSettings))
            {
                LogLegacy(imageSettings, "box plate missing, no stored camera");
                return legacy.RenderClippingBoxAsync(connectionDataRepository, imageSettings, data, drawSetup, cancellationToken);
            }
        }

        ideaLogger.LogDebug($"Report picture '{imageSettings.Name}': new scene");

        // If the plate is still null here, the view is either not a custom one or has a stored
        // camera, so the new scene can frame the picture without a box.
        if (plate == null)
        {
            // only the camera - the connection box without its ends
            return newScene.RenderUnclippedBoxImageAsync(model, drawSetup.DisplayMemberLabel, imageSettings, graphics, cancellationToken);
        }

        // The box geometry is made first because the labels take it as an input. The dimensions
        // come from the model and the plate and are tied to the id of the open operation in the
        // drawing setup.
        var box = ClippingBoxSceneGeometry.Create(plate, data);
        var labels = ClippingBoxLabels.From(connectionDataRepository, plate, data, box);
        var dimensions = ClippingBoxDimensions.Create(model, plate, data, drawSetup.ActualIdOfOPCommand);
        return newScene.RenderClippingBoxImageAsync(model, box, labels, dimensions, imageSettings, graphics, cancellationToken);
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        // Only the legacy renderer is disposed here.
        legacy.Dispose();
    }

    /// <summary>
    /// Logs the reason a picture went to the legacy scene, so a report's log shows which pictures
    /// fell back.
    /// </summary>
    private static void LogLegacy(ViewportSettings settings, string reason)
    {
        ideaLogger.LogDebug($"Report picture '{settings.Name}': legacy scene ({reason})");
    }
}
