/*
 * Hides how the renderers used by 3D scene view models are produced.
 */
using PrideZa.Connections.PresentationLogic.Services;

namespace PrideZa.ConnectionDesign.PresentationLogic.Factories;

public interface IScene3DRendererFactory
{
    IScene3DRenderer Create();
}
