/*
 * Builds a scene from a CAD and an analytical view model with three views: CAD (Physical and
 * CadOnly), Analytical, and a Combined view that shows both models. A caller-supplied CameraSync
 * names a boolean in the CAD label settings. Whenever that flag changes, the views either share
 * one camera or each get their own copy. LinkCamerasFrom chooses the source camera and then sets
 * the flag.
 */
namespace PrideZa.ModelCoordinator.Renderer;

using System.Threading.Tasks;
using Common.Presentation3D.Interactivity;
using Common.Presentation3D.ViewModels;
using Common.Presentation3D.ViewModels.Settings;
using Common.Renderer.Adapter;
using Common.Renderer.Core;
using NotificationBase.Vm;
using Presentation3D.Scenes;
using Presentation3D.ViewModels;

/// <summary>Two MC view models, three views: CAD, Analytical, and the both-categories Combined view.</summary>
public abstract class CadAndAnalyticalScene : ViewModelScene
{
	/// <summary>
	/// Name must equal the property name raised in PropertyChanged, or flag changes are ignored.
	/// </summary>
	protected sealed record CameraSync(
				string Name,
				Func<SceneSettingsViewModel, bool> Get,
				Action<SceneSettingsViewModel, bool> Set);

	private readonly SceneSettingsViewModel _settings;
	private readonly CameraSync _sync;
	private View? _linkFrom;

	protected CadAndAnalyticalScene(
		Engine engine,
		ChangeList changes,
		ModelCoordinatorSceneViewModel3DBase cad,
		ModelCoordinatorSceneViewModel3DBase analytical,
		IsolationHandler cadIsolation,
		IsolationHandler analyticalIsolation,
		PresentationSettingsViewModel presentation,
		ISceneSelection selection,
		ICustomRendererLogger logger,
		CameraSync sync,
		Func<ViewModel3DBase, AdapterContext, ChangeList, IRenderer> create)
		: base(
			engine,
			changes,
			presentation,
			selection,
			logger,
			[(cad, cadIsolation), (analytical, analyticalIsolation)],
			[
				(SceneCategories.Physical | SceneCategories.CadOnly, [cad]),
				(SceneCategories.Analytical, [analytical]),
				(SceneCategories.Physical | SceneCategories.Analytical, [cad, analytical])
			],
			create)
	{
		_settings = cad.LabelSettings;
		_sync = sync;

		_settings.PropertyChanged += OnSettingsChanged;

		// Applies a flag that is already set at construction, since no change event will report
		// it.
		if (_sync.Get(_settings))
		{
			FollowCameraSync();
		}
	}

	public SceneView Cad => Views[0];

	public SceneView Fea => Views[1];

	public SceneView Both => Views[2];

	public void LinkCamerasFrom(SceneView view)
	{
		// Stored before the flag is set so that FollowCameraSync takes this view's camera as the
		// shared one.
		_linkFrom = view.View;
		_sync.Set(_settings, true);
	}

	public override async ValueTask DisposeAsync()
	{
		_settings.PropertyChanged -= OnSettingsChanged;
		await base.DisposeAsync();
	}

	private void OnSettingsChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName == _sync.Name)
		{
			FollowCameraSync();
		}
	}

	private void FollowCameraSync()
	{
		if (_sync.Get(_settings))
		{
			// Linked: every view shares one camera object.
			Camera from = (_linkFrom ?? Both.View).Camera;

			foreach (SceneView view in Views)
			{
				view.View.Camera = from;
			}
		}
		else
		{
			// Unlinked: each view gets its own camera, copied from its current state.
			foreach (SceneView view in Views)
			{
				view.View.Camera = new Camera(view.View.Camera.State);
			}
		}

		// Cleared so that a later relink without LinkCamerasFrom falls back to the Combined view.
		_linkFrom = null;
	}
}
