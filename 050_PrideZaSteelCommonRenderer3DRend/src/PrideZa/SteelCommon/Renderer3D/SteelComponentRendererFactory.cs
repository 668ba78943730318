/*
 * Picks the renderer for a 3D view model by matching the model's runtime type. Each renderer is
 * built with the same scene controller, block manager, shape manager and logger. A model type not
 * listed gets null instead of a renderer.
 */
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.SteelCommon.Presentation3D.ViewModels;

namespace PrideZa.SteelCommon.Renderer3D;

/// <summary>
/// Holds no fields, so every call depends only on its arguments.
/// </summary>
public static class SteelComponentRendererFactory
{
    public static IRenderer3D? TryCreate(ViewModel3DBase model, ISceneController sceneController, IBlockManager blockManager, IShapeManager shapeManager, IRendererEyeshotLogger logger)
    {
        // Arms are tested top to bottom, so if a listed view model type derived from another
        // listed type, the earlier arm would win. MemberLineRenderer takes the model before the
        // managers, unlike the other constructors.
        return model switch
        {
            PlateViewModel3D plateViewModel => new Renderers.PlateRenderer(sceneController, blockManager, shapeManager, plateViewModel, logger),
            WeldViewModel3D weldViewModel => new Renderers.WeldRenderer(sceneController, blockManager, shapeManager, weldViewModel, logger),
            BoltViewModel3D boltViewModel => new Renderers.BoltRenderer(sceneController, blockManager, shapeManager, boltViewModel, logger),
            AnchorViewModel3D anchorViewModel => new Renderers.AnchorRenderer(sceneController, blockManager, shapeManager, anchorViewModel, logger),
            ConcreteBlockViewModel3D concreteBlockViewModel => new Renderers.ConcreteBlockRenderer(sceneController, blockManager, shapeManager, concreteBlockViewModel, logger),
            MemberLineViewModel3D memberLineViewModel => new Renderers.MemberLineRenderer(sceneController, memberLineViewModel, blockManager, shapeManager, logger),
            ResultMeshViewModel3D resultMeshViewModel => new Renderers.ResultMeshRenderer(sceneController, blockManager, shapeManager, resultMeshViewModel, logger),
            LateralTorsionalRestraintViewModel3D restraintViewModel => new Renderers.LateralTorsionalRestraintRenderer(sceneController, blockManager, shapeManager, restraintViewModel, logger),
            _ => null,
        };
    }
}
