using System.ComponentModel;

namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

/// <summary>
/// The 3D scene of a design dialog or viewer: one viewport, assigned by the view once it exists.
/// (069's wizard scene, ...ViewModels.Wizard.IScene3DViewModel, redraws design proposals with the template
/// services the wizard hands it; these scenes are not given those.)
/// </summary>
public interface IScene3DViewModel : IViewportViewModel, INotifyPropertyChanged
{
}
