/*
 * Draws each report picture with both the legacy renderer and the new scene renderer, writes the
 * pair to the comparison output, and returns one stream for the report. Each public render method
 * builds a routed SceneComparePicture and passes one legacy and one new-scene render delegate to
 * CompareAsync, which chooses the picture to keep. Afterwards it may draw an extra variant: the
 * first load case, bolt forces, or labels off. A variant is only written to the comparison output
 * and never returned. Write sets anythingWritten, and Dispose reads it to decide whether to log
 * the run folder. The two scenes always render one after the other, and the order is chosen per
 * picture.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Connections.PresentationLogic.Scene.Dimensions;
using PrideZa.Connections.PresentationLogic.Scene.Labels;
using PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare;
using PrideZa.Connections.PresentationLogic.Strategies;
using PrideZa.Diagnostics;
using PrideZa.SharedSettings.Models;
using AnalysisModel;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare;

/// <summary>
/// A <see cref="IModelImageRenderer"/> that checks the new scene against the legacy one, for touching up the report.
///
/// Every picture is drawn by both scenes, the two are written side by side to <see cref="ISceneCompareOutput"/>, and only the picture of the scene
/// the picture is routed to is kept for the report; when that scene fails, the other scene's picture is kept. <see cref="useNewScene"/> off routes
/// every picture to the legacy scene.
///
/// The design picture is also drawn at the first load case, the model results picture with its bolt forces, and the clipping box picture with
/// its label flags off.
/// </summary>
public sealed class SceneCompareModelImageRenderer : IModelImageRenderer, IDisposable
{
    /// <summary>
    /// One logger carries the debug route lines, the fallback warnings and the failed-write
    /// warnings.
    /// </summary>
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.report.scenecompare");

    /// <summary>
    /// Of the collaborators, only this renderer is disposed by Dispose; newScene, graphics and
    /// output are left to their owners.
    /// </summary>
    private readonly IModelImageRenderer legacy;
    private readonly INewSceneImageRenderer newScene;
    /// <summary>
    /// Passed through unchanged to every new-scene render call.
    /// </summary>
    private readonly Graphics graphics;
    private readonly ISceneCompareOutput output;
    /// <summary>
    /// Read only by ClaimedPicture: when false, every picture is routed to the legacy scene with
    /// the reason kind "toggle".
    /// </summary>
    private readonly bool useNewScene;

    /// <summary>
    /// Set only after output.Write returns without throwing, so Dispose logs the run folder only
    /// when at least one comparison was stored.
    /// </summary>
    private bool anythingWritten;

    public SceneCompareModelImageRenderer(IModelImageRenderer legacy, INewSceneImageRenderer newScene, Graphics graphics, ISceneCompareOutput output, bool useNewScene)
    {
        this.legacy = legacy;
        this.newScene = newScene;
        this.graphics = graphics;
        this.output = output;
        this.useNewScene = useNewScene;
    }

    public async Task<Stream> RenderImageAsync(IConnectionDataRepository connectionDataRepository, IViewportSettingsStrategy viewportSettingsStrategy, ConnectionDrawingSetup drawingSetup, CancellationToken cancellationToken)
    {
        var settings = viewportSettingsStrategy.ViewportSettings;
        var model = connectionDataRepository.ConnectionOperations.ConnectionModel;

        // The new-scene inputs (loads, dimensions, options) are built inside the lambda, so an
        // exception while building them is caught by TryRenderAsync and recorded as a new-scene
        // failure instead of ending the call.
        var picture = await CompareAsync(
            ClaimedPicture(model, settings),
            renderLegacy: () => legacy.RenderImageAsync(connectionDataRepository, viewportSettingsStrategy, drawingSetup, cancellationToken),
            renderNew: () => newScene.RenderDesignImageAsync(model, connectionDataRepository.AnalysisType, ConnectionSceneLoads.From(connectionDataRepository, drawingSetup), OpenOperationDimensions.From(model, drawingSetup), ConnectionSceneOptions.From(drawingSetup), settings, graphics, cancellationToken));

        // Only standard viewport settings get the load-case variant; a custom viewport returns
        // right after the main comparison.
        if (settings is StandardViewportSettings standardSettings)
        {
            await CompareLoadsAsync(connectionDataRepository, viewportSettingsStrategy, standardSettings, drawingSetup, cancellationToken);
        }

        return picture;
    }

    public async Task<Stream> RenderImageResultsAsync(IViewportSettingsStrategy viewportSettingsStrategy, ConnectionDrawingSetup drawSetup, CheckSetupData checkSetup, ISteelSettingsProvider steelSettingsProvider, IConnectionDataRepository connectionDataRepository, IAnalysisModel analysisModel, IResultsData presentationResults, IResultsSettingsGlobal resultsSettingsGlobal, CancellationToken cancellationToken)
    {
        var settings = viewportSettingsStrategy.ViewportSettings;
        var model = connectionDataRepository.ConnectionOperations.ConnectionModel;

        Func<Task<Stream>> renderNew;
        // Check pictures and the other result presentations go through different new-scene entry
        // points; the legacy side uses RenderImageResultsAsync for both.
        if (PrideZa.Connections.PresentationLogic.Scene.ConnectionSceneCheck.IsCheckPicture(drawSetup.SelectedPresentation))
        {
            // The check data is built here, outside the lambda, so an exception from
            // ConnectionSceneCheck.From leaves this method before either scene draws. The bolt
            // forces are built inside the lambda and count as a new-scene failure instead.
            var check = PrideZa.Connections.PresentationLogic.Scene.ConnectionSceneCheck.From(connectionDataRepository, drawSetup, checkSetup, presentationResults);
            renderNew = () => newScene.RenderCheckImageAsync(model, check, ConnectionSceneBoltForces.From(connectionDataRepository, drawSetup, checkSetup, presentationResults, resultsSettingsGlobal), ConnectionSceneOptions.From(drawSetup), settings, graphics, presentationResults, resultsSettingsGlobal, cancellationToken);
        }
        else
        {
            renderNew = () => newScene.RenderResultsImageAsync(model, ConnectionSceneLoads.FromResults(connectionDataRepository, drawSetup), ConnectionSceneBoltForces.From(connectionDataRepository, drawSetup, checkSetup, presentationResults, resultsSettingsGlobal), settings, graphics, analysisModel, presentationResults, resultsSettingsGlobal, cancellationToken);
        }

        // When drawSetup.BoltForces is set, the new scene draws before the legacy one; otherwise
        // legacy draws first.
        var picture = await CompareAsync(
            ClaimedPicture(model, settings),
            renderLegacy: () => legacy.RenderImageResultsAsync(viewportSettingsStrategy, drawSetup, checkSetup, steelSettingsProvider, connectionDataRepository, analysisModel, presentationResults, resultsSettingsGlobal, cancellationToken),
            renderNew: renderNew,
            renderNewFirst: drawSetup.BoltForces);

        if (settings is StandardViewportSettings standardSettings)
        {
            await CompareBoltForcesAsync(viewportSettingsStrategy, standardSettings, drawSetup, checkSetup, steelSettingsProvider, connectionDataRepository, analysisModel, presentationResults, resultsSettingsGlobal, cancellationToken);
        }

        return picture;
    }

    public async Task<Stream> RenderClippingBoxAsync(IConnectionDataRepository connectionDataRepository, ViewportSettings imageSettings, ClippingBoxData data, ConnectionDrawingSetup drawSetup, CancellationToken cancellationToken)
    {
        var model = connectionDataRepository.ConnectionOperations.ConnectionModel;
        // Shared by the legacy-only path and the compared path below.
        Task<Stream> RenderLegacy() => legacy.RenderClippingBoxAsync(connectionDataRepository, imageSettings, data, drawSetup, cancellationToken);

        // The plate can be null; the check below and RenderNewClippingBoxAsync both handle that
        // case.
        var plate = ClippingBoxHelper.GetPlateForClippingBox(data.PlateId, model);
        // A missing plate with standard settings, or with a stored camera, still goes to the new
        // scene, which then draws the model unclipped.
        if (plate is null && imageSettings is CustomViewportSettings customSettings && !GalleryCamera.IsStored(customSettings))
        {
            // Without the box's plate and without a stored camera there is no variant for the new scene to draw.
            return await CompareAsync(NoVariant(model, imageSettings, "box plate missing, no stored camera"), RenderLegacy, null);
        }

        var picture = await CompareAsync(
            ClaimedPicture(model, imageSettings),
            renderLegacy: RenderLegacy,
            renderNew: () => RenderNewClippingBoxAsync(connectionDataRepository, data, plate, drawSetup, imageSettings, cancellationToken));

        // Runs for any settings type; its own guard decides whether a labels-off variant exists.
        await CompareFlagsOffAsync(connectionDataRepository, imageSettings, data, plate, drawSetup, cancellationToken);

        return picture;
    }

    public void Dispose()
    {
        legacy.Dispose();
        // Logged once per renderer, at disposal, so a run that stored nothing leaves no
        // information line.
        if (anythingWritten) ideaLogger.LogInformation("Report pictures compared in '" + output.RunFolder + "'");
    }

    /// <summary>
    /// The design picture once more, at the first load case the repository knows, when the picture was drawn without a load case.
    /// </summary>
    private async Task CompareLoadsAsync(IConnectionDataRepository repository, IViewportSettingsStrategy viewportSettingsStrategy, StandardViewportSettings settings, ConnectionDrawingSetup drawingSetup, CancellationToken cancellationToken)
    {
        // The variant exists only when the picture was drawn without a load case (id 0) and some
        // load case resolves. A null id from GetFirstLoadCaseId fails the int pattern and returns.
        if (drawingSetup.ActualIdLoadCase != 0 || GetFirstLoadCaseId(repository) is not int loadCaseId) return;

        // A fresh setup: only the load case and view type are set, so other options of the
        // original drawingSetup do not carry over to the variant.
        var loadsSetup = new ConnectionDrawingSetup { ActualIdLoadCase = loadCaseId, ActualViewType = TaskIdent.Scene };

        // The suffix keeps the variant under its own name, so "Front" is written and logged as
        // "Front_loads".
        var loadsSettings = settings with { Name = settings.Name + "_loads" };
        var model = repository.ConnectionOperations.ConnectionModel;
        var picture = ClaimedPicture(model, loadsSettings);
        LogRoute(picture, compared: true);

        var (legacyPicture, legacyError) = await TryRenderAsync(() => legacy.RenderImageAsync(repository, viewportSettingsStrategy, loadsSetup, cancellationToken));
        // A using on a null stream disposes nothing, so a failed render needs no separate path.
        using (legacyPicture)
        {
            var (newPicture, newError) = await TryRenderAsync(() => newScene.RenderDesignImageAsync(model, repository.AnalysisType, ConnectionSceneLoads.From(repository, loadsSetup), OpenOperationDimensions.From(model, loadsSetup), ConnectionSceneOptions.From(loadsSetup), loadsSettings, graphics, cancellationToken));
            using (newPicture)
            {
                // InReport is left unset because this picture never reaches the report. Errors are
                // only written, not thrown; cancellation still propagates from TryRenderAsync.
                Write(picture with { LegacyError = legacyError, NewError = newError }, legacyPicture, newPicture);
            }
        }
    }

    /// <summary>
    /// The ids are sorted in ascending order, and the first one for which GetLoadCase is non-null
    /// is taken. For keys {5, 2, 9} with case 2 unknown, the result is 5. The cast to int? makes an
    /// empty or unmatched set give null rather than 0.
    /// </summary>
    private static int? GetFirstLoadCaseId(IConnectionDataRepository repository)
        => repository.DataWs.Loads.Keys.Order().Select(id => (int?)id).FirstOrDefault(id => repository.GetLoadCase(id.Value) != null);

    /// <summary>
    /// The model results picture once more, with its bolt forces, when it was drawn without them and the model has fasteners other than pins.
    /// </summary>
    private async Task CompareBoltForcesAsync(IViewportSettingsStrategy viewportSettingsStrategy, StandardViewportSettings settings, ConnectionDrawingSetup drawSetup, CheckSetupData checkSetup, ISteelSettingsProvider steelSettingsProvider, IConnectionDataRepository repository, IAnalysisModel analysisModel, IResultsData presentationResults, IResultsSettingsGlobal resultsSettingsGlobal, CancellationToken cancellationToken)
    {
        // The variant applies only to model results drawn without bolt forces, and only when at
        // least one grid is not a pin grid. Empty ConnectorGrids makes Any false, so the method
        // returns.
        var model = repository.ConnectionOperations.ConnectionModel;
        if (drawSetup.SelectedPresentation != eSelectedPresentation.ModelResults || drawSetup.BoltForces
            || !model.ConnectorGrids.Values.Any(grid => grid is not IPinGrid))
        {
            return;
        }

        // Copies five display fields from the original setup and forces bolt forces on; other
        // fields keep their defaults.
        var boltForcesSetup = new ConnectionDrawingSetup
        {
            Transparency = drawSetup.Transparency,
            ActualIdLoadCase = drawSetup.ActualIdLoadCase,
            ResultNodesElements = drawSetup.ResultNodesElements,
            DrawMesh = drawSetup.DrawMesh,
            SelectedPresentation = drawSetup.SelectedPresentation,
            BoltForces = true,
        };
        var boltForcesSettings = settings with { Name = settings.Name + "_boltforces" };
        var boltForcesPicture = ClaimedPicture(model, boltForcesSettings);
        LogRoute(boltForcesPicture, compared: true);

        // New scene first, then legacy, the same order CompareAsync uses when BoltForces is set.
        var (newPicture, newError) = await TryRenderAsync(() => newScene.RenderResultsImageAsync(model, ConnectionSceneLoads.FromResults(repository, boltForcesSetup), ConnectionSceneBoltForces.From(repository, boltForcesSetup, checkSetup, presentationResults, resultsSettingsGlobal), boltForcesSettings, graphics, analysisModel, presentationResults, resultsSettingsGlobal, cancellationToken));
        using (newPicture)
        {
            var (legacyPicture, legacyError) = await TryRenderAsync(() => legacy.RenderImageResultsAsync(viewportSettingsStrategy, boltForcesSetup, checkSetup, steelSettingsProvider, repository, analysisModel, presentationResults, resultsSettingsGlobal, cancellationToken));
            using (legacyPicture)
            {
                Write(boltForcesPicture with { LegacyError = legacyError, NewError = newError }, legacyPicture, newPicture);
            }
        }
    }

    /// <summary>
    /// The clipped picture once more, with none of its label flags, so the pictures' labels are compared.
    /// </summary>
    private async Task CompareFlagsOffAsync(IConnectionDataRepository repository, ViewportSettings settings, ClippingBoxData box, IPlate plate, ConnectionDrawingSetup drawSetup, CancellationToken cancellationToken)
    {
        // The stored box is looked up by drawSetup.ActualClippingBoxId, not by anything in box,
        // and the variant is skipped when any label flag is already off everywhere or no stored
        // box exists.
        if (!HasLabelFlags(box) || !repository.DataWs.ClippingBox.TryGetValue(drawSetup.ActualClippingBoxId, out var storedBox)) return;

        // Works on a copy so the caller's box keeps its flags for the main picture.
        var flagsOffBox = new ClippingBoxData();
        ClippingBoxData.Copy(box, flagsOffBox);
        SetLabelFlags(flagsOffBox, false);

        var flagsOffSettings = settings with { Name = settings.Name + "_flagsoff" };
        var model = repository.ConnectionOperations.ConnectionModel;
        var picture = ClaimedPicture(model, flagsOffSettings);
        LogRoute(picture, compared: true);

        // The stored clipping box's label flags are off while the legacy scene draws, and restored afterwards.
        var storedFlags = (storedBox.ShowMembersLabels, storedBox.ShowBoltsLabels, storedBox.ShowWeldsLabels);
        // The finally below restores the three flags even when the render throws, for example on
        // cancellation, which TryRenderAsync lets through.
        SetLabelFlags(storedBox, false);

        // Declared outside the try so the results remain visible after the finally.
        Stream? legacyPicture;
        Exception? legacyError;
        try
        {
            (legacyPicture, legacyError) = await TryRenderAsync(() => legacy.RenderClippingBoxAsync(repository, flagsOffSettings, flagsOffBox, drawSetup, cancellationToken));
        }
        finally
        {
            storedBox.ShowMembersLabels = storedFlags.ShowMembersLabels;
            storedBox.ShowBoltsLabels = storedFlags.ShowBoltsLabels;
            storedBox.ShowWeldsLabels = storedFlags.ShowWeldsLabels;
        }

        using (legacyPicture)
        {
            // The new scene draws after the restore; it reads flagsOffBox, not the stored box.
            var (newPicture, newError) = await TryRenderAsync(() => RenderNewClippingBoxAsync(repository, flagsOffBox, plate, drawSetup, flagsOffSettings, cancellationToken));
            using (newPicture)
            {
                Write(picture with { LegacyError = legacyError, NewError = newError }, legacyPicture, newPicture);
            }
        }
    }

    /// <summary>
    /// What new scene draws of the clipping box - unclipped when its box's plate does not exist any more.
    /// </summary>
    private Task<Stream> RenderNewClippingBoxAsync(IConnectionDataRepository repository, ClippingBoxData box, IPlate plate, ConnectionDrawingSetup drawSetup, ViewportSettings settings, CancellationToken cancellationToken)
    {
        var model = repository.ConnectionOperations.ConnectionModel;
        // Unclipped drawing honours only the member-label setting from drawSetup.
        if (plate is null) return newScene.RenderUnclippedBoxImageAsync(model, drawSetup.DisplayMemberLabel, settings, graphics, cancellationToken);

        // The geometry is built once and shared by the labels and the render call.
        var geometry = ClippingBoxSceneGeometry.Create(plate, box);
        return newScene.RenderClippingBoxImageAsync(model, geometry, ClippingBoxLabels.From(repository, plate, box, geometry), ClippingBoxDimensions.Create(model, plate, box, drawSetup.ActualIdOfOPCommand), settings, graphics, cancellationToken);
    }

    private static bool HasLabelFlags(ClippingBoxData box) => box.ShowMembersLabels || box.ShowBoltsLabels || box.ShowWeldsLabels;

    private static void SetLabelFlags(ClippingBoxData box, bool show)
    {
        box.ShowMembersLabels = show;
        box.ShowBoltsLabels = show;
        box.ShowWeldsLabels = show;
    }

    /// <summary>
    /// The scene a picture is routed to: the new one, unless <see cref="useNewScene"/> is off.
    /// </summary>
    private SceneComparePicture ClaimedPicture(IConnectionModel model, ViewportSettings settings)
        => useNewScene
            ? new SceneComparePicture(model, settings, ComparedScene.New)
            : Legacy(model, settings, "toggle", "New 3D scene off");

    /// <summary>
    /// Used when the new scene has nothing to draw; the picture is routed to legacy with reason
    /// kind "no variant".
    /// </summary>
    private static SceneComparePicture NoVariant(IConnectionModel model, ViewportSettings settings, string reason) => Legacy(model, settings, "no variant", reason);

    /// <summary>
    /// The reason travels with the picture and appears in LogRoute's debug line.
    /// </summary>
    private static SceneComparePicture Legacy(IConnectionModel model, ViewportSettings settings, string reasonKind, string reason)
        => new(model, settings, ComparedScene.Legacy, reasonKind, reason);

    /// <summary>
    /// Draws the picture once per scene, writes the pair, and returns the one the report should have - the picture of the scene the picture was routed to
    /// (<see cref="SceneComparePicture.RoutedTo"/>), or the other scene's when that one failed. When both failed, the routed scene's error is rethrown.
    /// </summary>
    private async Task<Stream> CompareAsync(SceneComparePicture picture, Func<Task<Stream>> renderLegacy, Func<Task<Stream>>? renderNew, bool renderNewFirst = false)
    {
        // The picture counts as compared only when a new-scene delegate exists.
        LogRoute(picture, renderNew is not null);

        Stream? newPicture = null;
        Exception? newError = null;
        // A new-first result is held until the legacy render has run.
        if (renderNew is not null && renderNewFirst)
        {
            (newPicture, newError) = await TryRenderAsync(renderNew);
        }

        Stream? legacyPicture = null;
        Exception? legacyError = null;
        // TryRenderAsync lets only OperationCanceledException through. When that happens, this
        // catch disposes any stream already drawn before rethrowing, so no picture leaks on
        // cancellation.
        try
        {
            (legacyPicture, legacyError) = await TryRenderAsync(renderLegacy);

            if (renderNew is not null && !renderNewFirst)
            {
                (newPicture, newError) = await TryRenderAsync(renderNew);
            }
        }
        catch
        {
            newPicture?.Dispose();
            legacyPicture?.Dispose();
            throw;
        }

        // For example, routed New, new failed and legacy drew: inReport is Legacy. When both are
        // null, inReport is null.
        var reported = picture.RoutedTo;
        var other = reported == ComparedScene.New ? ComparedScene.Legacy : ComparedScene.New;
        ComparedScene? inReport = Picture(reported) is not null ? reported
            : Picture(other) is not null ? other
            : null;

        // Always the routed scene's error, even when the other scene's picture is kept; it feeds
        // the warning and the rethrow.
        var error = reported == ComparedScene.New ? newError : legacyError;
        if (Picture(reported) is null && Picture(other) is not null)
        {
            // The routed scene failed: what the report shows is the other one's picture - say so, with the failure, and not as a silent choice.
            ideaLogger.LogWarning($"Report picture '{picture.Settings.Name}': the {Name(reported)} scene failed, the report shows the {Name(other)} scene's picture", error);
        }

        // Written before any rethrow, so a picture that failed in both scenes still appears in the
        // comparison output.
        Write(picture with { InReport = inReport, LegacyError = legacyError, NewError = newError }, legacyPicture, newPicture);

        // ExceptionDispatchInfo.Throw keeps the routed error's original stack trace.
        if (inReport is null) ExceptionDispatchInfo.Throw(error!);

        // The picture not kept is disposed here; the kept one passes to the caller, who owns it
        // from then on.
        var kept = Picture(inReport.Value)!;
        (kept == newPicture ? legacyPicture : newPicture)?.Dispose();
        // Rewound because rendering or writing may have moved the position; the caller reads from
        // the start.
        kept.Position = 0;
        return kept;

        // Maps a scene to its local stream, so the choice above reads the current values.
        Stream? Picture(ComparedScene scene) => scene == ComparedScene.New ? newPicture : legacyPicture;
    }

    /// <summary>
    /// Turns any failure except cancellation into a (null, error) pair; OperationCanceledException
    /// and its subclasses propagate to the caller.
    /// </summary>
    private static async Task<(Stream? Picture, Exception? Error)> TryRenderAsync(Func<Task<Stream>> render)
    {
        try
        {
            return (await render(), null);
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            return (null, e);
        }
    }

    /// <summary>
    /// Every comparison, main or variant, is stored through here.
    /// </summary>
    private void Write(SceneComparePicture picture, Stream? legacyPicture, Stream? newPicture)
    {
        try
        {
            output.Write(picture, legacyPicture, newPicture);
            // Set only on success, so Dispose's log line never names a folder that received
            // nothing.
            anythingWritten = true;
        }
        catch (Exception e)
        {
            // A comparison is a test aid only: its failure must not take the report down.
            ideaLogger.LogWarning($"Report picture '{picture.Settings.Name}': writing the comparison to '{output.RunFolder}' failed", e);
        }
    }

    private static void LogRoute(SceneComparePicture picture, bool compared)
    {
        // Legacy routes add their reason, for example "legacy scene (New 3D scene off)" when the
        // toggle is off.
        var reported = picture.RoutedTo == ComparedScene.New ? "new scene" : $"legacy scene ({picture.Reason})";
        ideaLogger.LogDebug($"Report picture '{picture.Settings.Name}': {reported}{(compared ? ", compared" : string.Empty)}");
    }

    /// <summary>
    /// ComparedScene.New becomes "new", for use inside warning sentences.
    /// </summary>
    private static string Name(ComparedScene scene) => scene.ToString().ToLowerInvariant();
}
