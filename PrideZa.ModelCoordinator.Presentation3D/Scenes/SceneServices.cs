using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;

namespace PrideZa.ModelCoordinator.Presentation3D.Scenes;

/// <summary>How a pick started with <see cref="IScenePicking.Start"/> ended.</summary>
public enum ScenePickResult
{
	Completed,
	Cancelled,
}

/// <summary>Picking of objects in a drawn scene: its selection filter, its prompt and the pick activity.</summary>
public interface IScenePicking
{
	void SetSelectionFilter(SceneViewModel3DBase scene, Func<ViewModel3DBase, bool> filter);

	void ShowPrompt(SceneViewModel3DBase scene, string prompt);

	void HidePrompt(SceneViewModel3DBase scene);

	/// <summary>Starts picking in <paramref name="scene"/>; <paramref name="ended"/> is told once how it ended.</summary>
	void Start(SceneViewModel3DBase scene, Action<ScenePickResult> ended);

	void Finish(SceneViewModel3DBase scene, ScenePickResult result);
}

/// <summary>Zooms the view showing a set of scenes onto some of their objects.</summary>
public interface ISceneZoom
{
	void ZoomToFit(IReadOnlyCollection<SceneViewModel3DBase> sceneViewModels, IReadOnlyCollection<Guid> viewModelIds, double margin = 0);
}

/// <summary>Moves the camera of the view showing a scene onto a point.</summary>
public interface ISceneCameraFocus
{
	void FocusOn(SceneViewModel3DBase scene, Point3D center);
}

/// <summary>Fits every drawn scene into its views.</summary>
public interface ISceneViewportFit
{
	void FitAll();
}

/// <summary>Tells of double clicks on objects of the design scene.</summary>
public interface IDesignSceneDoubleClick
{
	event Action<ViewModel3DBase>? EntityDoubleClick;
}

/// <summary>
/// Receives a selection made across several scenes shown in one view and hands each scene its share.
/// </summary>
public interface ISceneSelection
{
	/// <summary>Has the signature of <see cref="SelectionViewModel.SelectionChanged"/>.</summary>
	void SelectAcross(IReadOnlyCollection<ViewModel3DBase> selectedItems);
}

/// <summary>
/// Splits a joint selection among the scenes it knows: each scene selects the items whose root it is, so a
/// scene with none of them selected is cleared.
/// </summary>
public sealed class SceneSelection : ISceneSelection
{
	private readonly IReadOnlyList<SceneViewModel3DBase> _scenes;

	public SceneSelection(IReadOnlyList<SceneViewModel3DBase> scenes) => _scenes = scenes;

	public void SelectAcross(IReadOnlyCollection<ViewModel3DBase> selectedItems)
	{
		foreach (SceneViewModel3DBase scene in _scenes)
		{
			scene.Selection.Select([.. selectedItems.Where(item => ReferenceEquals(item.Root, scene))]);
		}
	}
}
