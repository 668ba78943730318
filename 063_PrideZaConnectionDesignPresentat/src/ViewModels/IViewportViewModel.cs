/*
 * Holds a settable graphic viewport for a view model to use.
 */
using CI.GraphicModel;

namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

public interface IViewportViewModel
{
    IViewport Viewport { get; set; }
}
