/*
 * Design dialog contract: a loaded command and the 3D scene, with property change notification.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

public interface IDesignDialogViewModel:INotifyPropertyChanged
{
    ICommand LoadedCommand { get; }

    IScene3DViewModel Scene3D { get; }
}
