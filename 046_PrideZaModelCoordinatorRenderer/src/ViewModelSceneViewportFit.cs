using System.Collections.Generic;
using PrideZa.ModelCoordinator.Presentation3D.Scenes;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>
/// Viewpoint fitting onto the drawn scenes, by requesting a camera reset of each of them.
/// </summary>
public sealed class ViewModelSceneViewportFit : ISceneViewportFit
{
    private IReadOnlyList<ViewModelScene> _scenes;

    /// <summary>Starts fitting the <paramref name="scenes"/> that are drawn.</summary>
    public ViewModelSceneViewportFit( IReadOnlyList<ViewModelScene> scenes )
    {
        _scenes = scenes;
    }

    public void FitAll()
    {
        // Each drawn scene gets its own reset request. An empty list requests nothing.
        foreach ( ViewModelScene scene in _scenes )
        {
            scene.CameraReset.Request();
        }
    }
}
