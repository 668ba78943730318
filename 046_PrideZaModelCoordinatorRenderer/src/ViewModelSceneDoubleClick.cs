/*
 * Re-raises double clicks on a design scene's view as EntityDoubleClick with the clicked
 * viewmodel; nothing is raised when no one has subscribed.
 */
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.Scenes;
using PrideZa.ModelCoordinator.Renderer.Design;

namespace PrideZa.ModelCoordinator.Renderer;

public sealed class ViewModelSceneDoubleClick : IDesignSceneDoubleClick, IDisposable
{
    private readonly SceneView _view;

    public ViewModelSceneDoubleClick(DesignScene scene)
    {
        _view = scene.View;
        _view.DoubleClicked += Forward;
    }

    public event Action<ViewModel3DBase>? EntityDoubleClick;

    /// <summary>
    /// Detaches from the view so it stops calling Forward.
    /// </summary>
    public void Dispose()
        => _view.DoubleClicked -= Forward;

    private void Forward(ViewModel3DBase viewModel)
        => EntityDoubleClick?.Invoke(viewModel);
}
