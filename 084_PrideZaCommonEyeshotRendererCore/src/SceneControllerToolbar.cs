/*
 * Adapts a scene controller to a scene toolbar. It exposes the scene's default left-button
 * activity and view type, forwards isolation, zoom-fit and home commands from the controller, and
 * offers a Measure toggle that flips IsMeasuring on the user-interactions manager. Property
 * changes from the current scene and from the cached interactions manager are re-raised under this
 * class's own property names, so bindings to the toolbar follow both. SetViewModel moves the scene
 * subscription and also re-checks whether the controller now holds a different interactions
 * manager.
 */
using PrideZa.Common.EyeshotRenderer.Core.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Toolbar;
using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.Command;
using System.ComponentModel;
using System.Windows.Input;

namespace PrideZa.Common.EyeshotRenderer.Core
{
    public sealed class SceneControllerToolbar : ISceneToolbarTarget, INotifyPropertyChanged
    {
        private readonly ISceneController _controller;
        /// <summary>
        /// Null while no scene is set; LeftButton and ViewType then return null and both setters do
        /// nothing.
        /// </summary>
        private SceneViewModel3DBase? _scene = null;
        // Cached reference — swapped on SetViewModel so unsubscribing
        // works even after _controller.UserInteractionsManager revalidates.
        private IUserInteractionsManager _interactions;

        public SceneControllerToolbar(ISceneController controller, IIdeaStructuredLogger logger)
        {
            _controller = controller;
            _interactions = controller.UserInteractionsManager;
            _interactions.PropertyChanged += OnInteractionsPropertyChanged;

            // The toggle reads IsMeasuring through this instance; its command flips the flag on
            // whichever interactions manager is cached when it runs, not necessarily the one
            // present at construction.
            var measureSceneButton = new ToggleButtonToolbarItemViewModel<SceneControllerToolbar>(logger, this, t => t.IsMeasuring)
            {
                Label = "Measure",
                Tooltip = "Measure the distance between two points. Click two points; press Esc to clear.",
                Command = new DelegateCommandWithTracing(
                    () => _interactions.IsMeasuring = !_interactions.IsMeasuring,
                    "SceneToolbar_Measure",
                    logger: logger),
                ImageUri = "/CI.MainAppResources;component/Images/UI/ImageResources/C_Measure.xaml"
            };

            // Runs before Toolbar is assigned and before anyone can subscribe to PropertyChanged,
            // so its notifications reach no listener; here it only attaches to the initial scene
            // and interactions manager.
            SetViewModel(controller.Scene);

            Toolbar = new SceneToolbarViewModel(
                this,
                controller.PresentationSettings.Camera,
                [measureSceneButton],
                logger);

        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SceneToolbarViewModel Toolbar { get; }

        public DefaultInteractionActivity? LeftButton => _scene?.DefaultActivity;

        public SceneViewType? ViewType => _scene?.ViewType;

        /// <summary>
        /// These read the controller on each access, so they return whatever command objects the
        /// controller exposes at that moment.
        /// </summary>
        public ICommand Isolate => _controller.EntityIsolationHandler.IsolateCommand;

        public ICommand Hide => _controller.EntityIsolationHandler.HideCommand;

        public ICommand ResetVisibility => _controller.EntityIsolationHandler.ResetVisibilityCommand;

        public ICommand ZoomFit => _controller.ZoomFitCommand;
        public ICommand Home => _controller.HomeCommand;

        private bool IsMeasuring => _interactions.IsMeasuring;

        public void SetLeftButton(DefaultInteractionActivity mode)
        {
            if (_scene != null)
            { 
                _scene.DefaultActivity = mode;
            }
        }

        public void SetViewType(SceneViewType viewType)
        {
            if (_scene != null)
            {
                _scene.PickViewType(viewType);
            }
        }

        public void SetViewModel(SceneViewModel3DBase scene)
        {
            if (_scene != null)
            {
                _scene.PropertyChanged -= OnScenePropertyChanged;
            }

            _scene = scene;
            if (_scene != null)
            {
                _scene.PropertyChanged += OnScenePropertyChanged;
            }

            // Raised unconditionally, even when the same scene is passed again, so bound views
            // re-read both values.
            RaisePropertyChanged(nameof(LeftButton));
            RaisePropertyChanged(nameof(ViewType));

            // Handle the case where Unsubscribe()/Subscribe() on the
            // UserInteractionsManager swapped the underlying instance.
            IUserInteractionsManager current = _controller.UserInteractionsManager;
            // Compared by reference: the old instance is unsubscribed, the current one subscribed,
            // and IsMeasuring re-raised because the new instance can hold a different flag.
            if (!ReferenceEquals(current, _interactions))
            {
                _interactions.PropertyChanged -= OnInteractionsPropertyChanged;
                _interactions = current;
                _interactions.PropertyChanged += OnInteractionsPropertyChanged;
                RaisePropertyChanged(nameof(IsMeasuring));
            }
        }

        private void OnInteractionsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IUserInteractionsManager.IsMeasuring))
            {
                RaisePropertyChanged(nameof(IsMeasuring));
            }
        }

        private void OnScenePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Scene property names are mapped to this class's names: DefaultActivity becomes
            // LeftButton and ViewType stays ViewType; other changes are dropped.
            if (e.PropertyName == nameof(SceneViewModel3DBase.DefaultActivity))
            {
                RaisePropertyChanged(nameof(LeftButton));
            }
            else if (e.PropertyName == nameof(SceneViewModel3DBase.ViewType))
            {
                RaisePropertyChanged(nameof(ViewType));
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
