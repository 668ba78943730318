using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.Scenes;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>
/// Zooms and focuses the cameras of the views of the scenes.
/// </summary>
public sealed class ViewModelSceneCamera : ISceneZoom, ISceneCameraFocus
{
    private readonly Func<IReadOnlyList<ViewModelScene>> _scenes;

    /// <param name="scenes">The scenes being used.</param>
    public ViewModelSceneCamera(Func<IReadOnlyList<ViewModelScene>> scenes)
        => _scenes = scenes;

    /// <summary>
    /// Frames the <paramref name="viewModelIds"/> visible in the view showing <paramref name="sceneViewModels"/>.
    /// </summary>
    public void ZoomToFit(
        IReadOnlyCollection<SceneViewModel3DBase> sceneViewModels,
        IReadOnlyCollection<Guid> viewModelIds,
        double margin = 0)
    {
        // Throws InvalidOperationException unless one view shows exactly this set of models.
        SceneView view = Showing(sceneViewModels);
        WorldBounds framing = view.VisibleBoundsOf(viewModelIds.ToHashSet());
        // With nothing visible, the camera is left as it is.
        if (framing.IsEmpty)
        {
            return;
        }

        // The half extent is widened by 1 / (1 - 2 · margin), so the margin is left on each side of the frame.
        Vector3D half = framing.Size * (0.5 / (1 - (2 * margin)));
        // With margin 0.25, the factor is 0.5 / 0.5 = 1, so the frame is twice the bounds. The
        // margin must stay below 0.5 for a positive extent.
        view.View.Camera.FitToBounds(new WorldBounds(framing.Center - half, framing.Center + half), view.View.PixelSize);
    }

    /// <summary>
    /// Positions the camera of the view showing <paramref name="scene"/> on <paramref name="center"/> at its zoom.
    /// </summary>
    public void FocusOn(SceneViewModel3DBase scene, Point3D center)
    {
        Camera camera = Showing([scene]).View.Camera;
        // Only the target moves. Distance and angles are kept, so the zoom stays the same.
        camera.Set(camera.State with { Target = center });
    }

    /// <summary>
    /// The scenes are fetched on each call. Order and duplicates in the set do not matter, and the
    /// first matching view wins.
    /// </summary>
    private SceneView Showing(IReadOnlyCollection<SceneViewModel3DBase> sceneViewModels)
        => _scenes.Invoke().SelectMany(scene => scene.Views).FirstOrDefault(view => view.ViewModels.ToHashSet().SetEquals(sceneViewModels))
        ?? throw new InvalidOperationException(
            "No view shows " + string.Join(" and ", sceneViewModels.Select(model => model.GetType().Name)) + " together.");
}
