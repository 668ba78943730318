/*
 * Serves as the shared base for an Eyeshot scene controller. It unlocks the Eyeshot license once
 * per instance during construction and builds the zoom-fit and select-all commands. The model,
 * renderer, layer, interaction and update managers are left to derived classes. SetScene hands a
 * new scene view model to the toolbar, the renderer manager, the interaction manager and the
 * isolation handler, in that order. InitializeSettings subscribes to each presentation settings
 * group and routes that group's changes to its own abstract hook. The zoom operations change the
 * model's view and then request a render through the screen update manager.
 */
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity;
using PrideZa.Common.EyeshotRenderer.Core.LOD;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Common.Presentation3D.ViewModels.Toolbar;
using PrideZa.Mvvm.Command;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using System.Threading;

namespace PrideZa.Common.EyeshotRenderer.Core
{
	public abstract class EyeshotBase<T> : NotifyWithTracingBase, ISceneController where T : SceneViewModel3DBase
	{
		/// <summary>
		/// Captured from the thread that constructs the controller; it is null when that thread has
		/// no synchronization context.
		/// </summary>
		protected readonly SynchronizationContext _synchronizationContext;
		private readonly IEyeshotSceneControllerLogger _logger;

		private bool _isLicenseInitialized;
		private SceneViewModel3DBase _scene;
		private SceneControllerToolbar _toolbar;

		#region ISceneController
		
		public abstract IIdeaDesign Model { get; }

		public abstract IRendererFactory RendererFactory { get; }

		public PresentationSettingsViewModel PresentationSettings { get; }

		public abstract ILabel2DFactory LabelFactory { get; }

		public System.Windows.Input.ICommand ZoomFitCommand { get; }

		public System.Windows.Input.ICommand SelectAllCommand { get; }

		public abstract IScreenUpdateManager ScreenUpdateManager { get; }

		public abstract ISceneUpdateManager SceneUpdateManager { get; }

		/// <summary>
		/// The toolbar wrapper is created on first read and reused afterwards. SetScene forwards
		/// the scene to it only if it already exists.
		/// </summary>
		public SceneToolbarViewModel Toolbar => (_toolbar ??= new SceneControllerToolbar(this, _logger)).Toolbar;

		public System.Func<System.Threading.Tasks.Task> RebuildHostHandler { get; set; }

		/// <summary>
		/// Replaces the underlying Eyeshot child control.
		/// Default implementation is a no-op.
		/// </summary>
		public virtual System.Threading.Tasks.Task RebuildSceneControlAsync()
			=> System.Threading.Tasks.Task.CompletedTask;

		/// <summary>
		/// Raised after the scene control has been rebuilt.
		/// </summary>
		public event System.Action SceneControlRebuilt;

		/// <summary>
		/// Invoked by hosts after they finish swapping the scene-control child.
		/// </summary>
		public void NotifyRebuilt()
			=> SceneControlRebuilt?.Invoke();

		public abstract IRendererManager RendererManager { get; }

		public abstract ILevelOfDetailManager LevelOfDetailManager { get; }

		public abstract ILayerManager LayerManager { get; }

		public abstract IUserInteractionsManager UserInteractionsManager { get; }

		public abstract IIsolationHandler EntityIsolationHandler { get; }

		public abstract ILabel3DManager Label3DManager { get; }

		public abstract System.Windows.Input.ICommand HomeCommand { get; }

		public virtual async Task SetScene(SceneViewModel3DBase scene)
		{
			using (_logger.StartActivity("3D Scene - Setting Scene View Model", false))
			{
				_logger.SettingScene();

				// Scene already holds the new view model while the managers below are being
				// switched.
				Scene = scene;

				_toolbar?.SetViewModel(scene);

				// The renderer manager is awaited before the interaction manager and the isolation
				// handler receive the scene, so they get it only after the renderer has taken it.
				await RendererManager.SetViewModel(scene);

				UserInteractionsManager.SetViewModel(scene);
				EntityIsolationHandler.SetViewModel(scene);
			}
		}

		public void ZoomToFit()
		{
			Model.ZoomFit();
			// A render is requested after each zoom so that the fitted view is drawn.
			ScreenUpdateManager.RequestRender();
		}

		/// <summary>
		/// Fits the view to the entities with the given view model ids, passing marginPixels on to
		/// the model, and then requests a render.
		/// </summary>
		public void ZoomToFit(System.Collections.Generic.IReadOnlyCollection<Guid> viewModelIds, int marginPixels = 0)
		{
			Model.ZoomToFit(viewModelIds, marginPixels);
			ScreenUpdateManager.RequestRender();
		}

		public abstract object GetSceneControl();
        public abstract void SetCursor(CursorTypes cursorType);

		public abstract void InitializeRenderer();

		#endregion

		#region Properties

		public SceneViewModel3DBase Scene
		{
			get => _scene;
			// Only SetScene assigns the scene.
			private set => SetProperty(ref _scene, value);
		}
		#endregion

		#region Renderer Settings
		
		public virtual void InitializeSettings()
		{
			// Each settings group is wired to its own hook. A change anywhere in a group calls
			// that group's hook without the property name, except for camera changes, which pass
			// it on.
			PresentationSettings.PropertyChanged += PresentationSettings_PropertyChanged;
			PresentationSettings.Background.PropertyChanged += Background_PropertyChanged;
			PresentationSettings.Selection.PropertyChanged += Selection_PropertyChanged;
			PresentationSettings.Camera.PropertyChanged += Camera_PropertyChanged;
			PresentationSettings.HiddenLines.PropertyChanged += HiddenLines_PropertyChanged;
			PresentationSettings.Wireframe.PropertyChanged += Wireframe_PropertyChanged;
			PresentationSettings.Shaded.PropertyChanged += Shaded_PropertyChanged;
			PresentationSettings.Rendered.PropertyChanged += Rendered_PropertyChanged;
			PresentationSettings.DebugSettings.PropertyChanged += DebugSettings_PropertyChanged;
			PresentationSettings.PaletteSettings.PropertyChanged += PaletteSettings_PropertyChanged;
		}
		private void PresentationSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnPresentationSettingsChanged();
		}

		private void Background_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnBackgroundSettingsChanged();
		}

		private void Selection_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnSelectionSettingsChanged();
		}

		/// <summary>
		/// A palette change runs the selection hook first and then the palette hook.
		/// </summary>
		private void PaletteSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnSelectionSettingsChanged();
			OnPaletteSettingsChanged();
		}

		private void DebugSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnDebugSettingsChanged();
		}

		private void Camera_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnCameraSettingsChanged(e.PropertyName);
		}

		private void HiddenLines_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnHiddenLinesSettingsChanged();
		}

		private void Wireframe_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnWireframeSettingsChanged();
		}

		private void Shaded_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnShadedSettingsChanged();
		}
		private void Rendered_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnRenderedSettingsChanged();
		}

		public abstract void InitializeRenderSettings();
		protected abstract void OnDebugSettingsChanged();
		protected abstract void OnPresentationSettingsChanged();
		protected abstract void OnSelectionSettingsChanged();
		protected abstract void OnPaletteSettingsChanged();
		protected abstract void OnHiddenLinesSettingsChanged();
		protected abstract void OnWireframeSettingsChanged();
		protected abstract void OnRenderedSettingsChanged();
		protected abstract void OnShadedSettingsChanged();
		protected abstract void OnBackgroundSettingsChanged();
		protected abstract void OnCameraSettingsChanged(string propertyName);
		#endregion Renderer Settings

		/// <summary>
		/// Each call returns a new transaction bound to SceneUpdateManager.
		/// </summary>
		public SceneUpdateTransaction CreateUpdateTransaction()
		{
			return new SceneUpdateTransaction(SceneUpdateManager);
		}

		public virtual void HandleRenderInitializationFailure(Exception ex)
		{
			// StackTrace is null for an exception that was never thrown, so an empty string is
			// logged in that case.
			_logger.EyeshotErrorOccurred(ex.Message, ex.StackTrace ?? string.Empty);
		}

		public void ReportHostedWindowOutOfStep(string state, bool repaired, string screens)
		{
			_logger.HostedWindowOutOfStep(state, repaired, screens);
		}

		/// <summary>
		/// The lock and _isLicenseInitialized are instance fields, so the once-only check holds per
		/// controller instance. The constructor is the caller shown here.
		/// </summary>
		private readonly object _eyeshotLock = new();

		private void InitializeEyeShotLicense()
		{
			lock (_eyeshotLock)
			{
				if (_isLicenseInitialized)
				{
					_logger.LicenseAlreadyInitialized();
					return;
				}

				try
				{
					_logger.InitializingEyeshotLicense();

					// The flag is set before Unlock, so later calls on this instance return early
					// even when Unlock threw. In that case the failure is only logged.
					_isLicenseInitialized = true;
					// Times only the Unlock call, for the log.
					var stopwatch = System.Diagnostics.Stopwatch.StartNew();
					devDept.LicenseManager.Unlock(_key);
					_logger.EyeshotLicenseInitialized(stopwatch.ElapsedMilliseconds);
				}
				catch (Exception ex)
				{
					_logger.EyeshotInitializationFailed(ex);
				}
			}
		}

		private static readonly string _key = "YOUR-EYESHOT-LICENSE-KEY";

		protected EyeshotBase(PresentationSettingsViewModel presentationSettings,
			IEyeshotSceneControllerLogger logger)
			: base(logger)
		{
			// Read before anything else, on whichever thread constructs the controller.
			_synchronizationContext = SynchronizationContext.Current;
			// The method group binds to the parameterless ZoomToFit overload, which fits the whole
			// model.
			ZoomFitCommand = new DelegateCommandWithTracing(ZoomToFit, "Zoom Fit", logger);
			this.PresentationSettings = presentationSettings;
			_logger = logger;
			// The license is unlocked during construction, before any derived constructor body
			// runs.
			InitializeEyeShotLicense();

			// UserInteractionsManager is abstract, so the lambda reads it when the command
			// executes rather than here, where a derived class may not yet have set it up.
			SelectAllCommand = new DelegateCommandWithTracing(
				() => UserInteractionsManager.SelectAllVisibleEntities(),
				"Selecting All entities",
				logger);
		}

	}
}
