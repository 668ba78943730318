/*
 * Builds the Source scene on CadAndAnalyticalScene from a physical and an analytical source scene
 * view model. Each half gets its own isolation handler, and both handlers share the logger. Camera
 * synchronization is read from and written to the SourceCamerasSynchronized setting through Sync.
 * A factory maps each view model type to its renderer and falls back to the connection-design
 * renderers.
 */
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.ModelCoordinator.Presentation3D.Interactivity;
using PrideZa.ModelCoordinator.Presentation3D.Scenes;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;
using PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

namespace PrideZa.ModelCoordinator.Renderer.Source;

/// <summary>
/// The Source scene: the source design split between a physical scene and
/// an analytical scene, synchronized by the "source cameras synchronized" setting.
/// </summary>
public sealed class SourceScene : CadAndAnalyticalScene
{
    /// <summary>
    /// Sync is declared after the constructor but is a static readonly field, so it is initialized
    /// before any instance is built. The switch arms are tried in order, and any view model that
    /// matches none of them goes to ConnectionDesignRenderers.Of. The logger is also handed to the
    /// physical member renderer.
    /// </summary>
    public SourceScene(
        Engine engine,
        ChangeList changes,
        ModelCoordinatorSourcePhysicalSceneViewModel3D cad,
        ModelCoordinatorSourceAnalyticalSceneViewModel3D analytical,
        PresentationSettingsViewModel presentation,
        ISceneSelection selection,
        ICustomRendererLogger logger)
        : base(
            engine,
            changes,
            cad,
            analytical,
            new ModelCoordinatorSourcePhysicalIsolationHandler(logger),
            new ModelCoordinatorSourceAnalyticalIsolationHandler(logger),
            presentation,
            selection,
            logger,
            Sync,
            (model, context, e) => model switch
            {
                SourcePhysicalMember1DViewModel3D member => new SourcePhysicalMember1DRenderer(context, e, member, logger),
                SourcePhysicalEndpointViewModel3D endpoint => new SourcePhysicalEndpointRenderer(context, e, endpoint),
                SourceNodeViewModel3D node => new SourceAnalyticalNodeRenderer(context, e, node),
                SourceAnalyticalMember1DViewModel3D member => new SourceAnalyticalMember1DRenderer(context, e, member),
                SourceAnalyticalMember2DViewModel3D member => new SourceAnalyticalMember2DRenderer(context, e, member),
                SourceInternalForcesGlobalViewModel3D forces => new SourceAnalyticalInternalForcesRenderer(context, e, forces),
                _ => ConnectionDesignRenderers.Of(model, context, e),
            })
    {
    }

    /// <summary>
    /// The source cameras are synchronized by the SourceCamerasSynchronized setting.
    /// </summary>
    private static readonly CameraSync Sync = new(
        "SourceCamerasSynchronized",
        settings => settings.SourceCamerasSynchronized,
        (settings, synchronized) => settings.SourceCamerasSynchronized = synchronized);
}
