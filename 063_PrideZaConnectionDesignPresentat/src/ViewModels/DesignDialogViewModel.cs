using System;
using System.ComponentModel;
using System.Windows.Input;
using PrideZa.Mvvm.Command;

namespace PrideZa.ConnectionDesign.PresentationLogic.ViewModels;

/// <summary>
/// The design dialog of one model: once the view is loaded, its scene shows the held model, and follows
/// the holder when the model is replaced.
/// </summary>
public sealed class DesignDialogViewModel : IDesignDialogViewModel
{
    private readonly Scene3DViewModel scene3D;
    private readonly IModelHolder modelHolder;
    private bool loaded;

    public DesignDialogViewModel(Scene3DViewModel scene3D, IModelHolder modelHolder)
    {
        this.scene3D = scene3D ?? throw new ArgumentNullException(nameof(scene3D));
        this.modelHolder = modelHolder ?? throw new ArgumentNullException(nameof(modelHolder));
        LoadedCommand = new DelegateCommand(OnLoaded);
        modelHolder.ModelChanged += OnModelChanged;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public ICommand LoadedCommand { get; }

    public IScene3DViewModel Scene3D => scene3D;

    private void OnLoaded()
    {
        loaded = true;
        scene3D.Model = modelHolder.Model;
    }

    private void OnModelChanged(object sender, EventArgs e)
    {
        if (loaded)
        {
            scene3D.Model = modelHolder.Model;
        }
    }
}
