/*
 * Builds the renderer for report pictures. The legacy renderer is always created first and is
 * returned unchanged when the new scene is unavailable, or when it is neither switched on nor
 * needed for a comparison. Otherwise the graphics settings are read and the legacy renderer is
 * wrapped together with a fresh new-scene renderer. That wrapper is a comparison renderer when a
 * compare output is set, and the routing renderer otherwise. Renderers for anything other than
 * reports always come straight from the legacy factory.
 */
using PrideZa.Connections.AppProfile;
using PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

/// <inheritdoc cref="IModelImageRendererFactory"/>
public sealed class SceneRoutingModelImageRendererFactory : IModelImageRendererFactory
{
    private readonly IModelImageRendererFactory legacy;
    private readonly IConnectionAppCapabilities capabilities;
    private readonly IReportSceneSettings reportSceneSettings;
    private readonly Func<INewSceneImageRenderer> newSceneFactory;

    public SceneRoutingModelImageRendererFactory(IModelImageRendererFactory legacy, IConnectionAppCapabilities capabilities, IReportSceneSettings reportSceneSettings,
        Func<INewSceneImageRenderer> newSceneFactory)
    {
        this.legacy = legacy;
        this.capabilities = capabilities;
        this.reportSceneSettings = reportSceneSettings;
        this.newSceneFactory = newSceneFactory;
    }

    /// <inheritdoc/>
    public async Task<IModelImageRenderer> CreateForReportAsync(ISettings<GeneralSettings> generalSettings, CancellationToken cancellationToken)
    {
        // The legacy renderer is needed on every path, either returned as it is or wrapped, so it
        // is made before anything is decided.
        var legacyRenderer = await legacy.CreateForReportAsync(generalSettings, cancellationToken);
        // The output is read once, so the check and the choice of renderer below both see the same
        // value.
        var compareOutput = reportSceneSettings.CompareOutput;

        // Legacy when the app cannot run the new scene, or when neither of the new scene's routes - the switch nor a comparison - needs it.
        if (!capabilities.IsNewReportSceneAvailable || (!reportSceneSettings.UseNewScene && compareOutput == null))
        {
            return legacyRenderer;
        }

        // The graphics settings are fetched only once a new-scene renderer is going to be used.
        var graphics = await generalSettings.FetchAsync<Graphics>(root => root.Graphics, cancellationToken);

        // A comparison wins over the switch. For example, with UseNewScene false and an output
        // set, the comparison renderer is still made and receives false as its last argument.
        if (compareOutput != null)
        {
            return new Compare.SceneCompareModelImageRenderer(legacyRenderer, newSceneFactory(), graphics, compareOutput, reportSceneSettings.UseNewScene);
        }

        // Each report gets its own new-scene renderer from the factory delegate.
        return new SceneRoutingModelImageRenderer(legacyRenderer, newSceneFactory(), graphics);
    }

    /// <inheritdoc/>
    public IModelImageRenderer Create(Colors colors, Scene3d scene3dSettings)
    {
        // Renderers for anything other than reports are not routed and always use the legacy
        // scene.
        return legacy.Create(colors, scene3dSettings);
    }
}
