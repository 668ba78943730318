using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;

namespace PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

/// <summary>
///     Maps <see cref="ViewModel3DBase" /> to the matching <see cref="IRenderer" /> for the
///     connection-design family.
/// </summary>
internal static class ConnectionDesignRenderers
{
    /// <summary>
    ///     Creates the renderer for the view model, or <c>null</c> when its kind has none.
    /// </summary>
    public static IRenderer? Of(ViewModel3DBase model, AdapterContext context, ChangeList changes)
    {
        // Cases are tested top to bottom, so a type deriving from an earlier case's type would get
        // that case's renderer. Each call builds a new renderer.
        switch (model)
        {
            case PlateViewModel3D plate:
                return new PlateRenderer(context, changes, plate);

            case BoltGridViewModel3D boltGrid:
                return new BoltGridRenderer(context, changes, boltGrid);

            case PinGridViewModel3D pinGrid:
                return new PinGridRenderer(context, changes, pinGrid);

            case AnchorGridViewModel3D anchorGrid:
                return new AnchorGridRenderer(context, changes, anchorGrid);

            case WeldViewModel3D weld:
                return new WeldRenderer(context, changes, weld);

            case WorkPlaneViewModel3D workPlane:
                return new WorkPlaneRenderer(context, changes, workPlane);

            case SolidBlockViewModel3D solidBlock:
                return new SolidBlockRenderer(context, changes, solidBlock);

            // Kinds outside this family get no renderer, so callers must handle the null.
            default:
                return null;
        }
    }
}
