/*
 * Drives the settings dialog. It registers a section view model for each incoming settings store
 * in the shared IoC container under a name, and it lists the sections that the application setup
 * allows. When the user selects a section, it resolves that section's view model. Construction
 * order matters: stores are registered first, then the section list is built, and only then is the
 * first section selected, which triggers a container lookup. Save dispatches a save action to
 * every non-null store and raises DialogClosed; Cancel only raises DialogClosed. The container is
 * global state, and this instance, the app settings, a template repository and the dialog
 * coordinator are all placed in it.
 */
namespace PrideZa.SettingsUI.ViewModels
{
    using CI.ApplicationSettings;
    using CI.ApplicationSettings.Concrete;
    using CI.ApplicationSettings.Cost;
    using CI.ApplicationSettings.FireDesign;
    using CI.ApplicationSettings.LoadExtremes;
    using CI.ApplicationSettings.PreDesign;
    using CI.ApplicationSettings.Solver;
    using CI.ProjectData;
    using PrideZa.Diagnostics;
    using PrideZa.IoC;
    using PrideZa.Mvvm.Command;
    using PrideZa.SettingsStore;
    using PrideZa.SettingsStore.Actions;
    using PrideZa.SettingsStore.Services;
    using PrideZa.SettingsStore.States;
    using PrideZa.SettingsUI.Services;
    using PrideZa.SettingsUI.Services.Actions;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;
    using MahApps.Metro.Controls.Dialogs;
    using Redux;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;

    /// <summary>
    /// Serve as a view model for a <see cref="SettingsDialog"/>.
    /// </summary>
    public class SettingsViewModel : ReduxViewModelBase
    {
        /// <summary>
        /// Static, so it is shared by all instances and reassigned by every constructor call.
        /// </summary>
        public static IIdeaLogger IdeaLogger;

        #region Public properties

        /// <summary>
        /// Gets or sets the settings list.
        /// </summary>
        public ObservableCollection<ISettings> SettingsList { get; set; }

        /// <summary>
        /// Holds the currently selected setting item.
        /// </summary>
        private ISettings selectedSettingsItem;

        public ISettings SelectedSettingsItem
        {
            get { return this.selectedSettingsItem; }
            set {
                // The section view model is resolved again on every set, even when the value is
                // unchanged, because the result of SetProperty is not checked.
                SetProperty(ref this.selectedSettingsItem, value);
                OnSelectedSettingsItemChanged(this.SelectedSettingsItem);
            }
        }

        /// <summary>
        /// Holds the currently selected view model.
        /// </summary>
        private ReduxSettingsViewModelBase currentSettingsViewModel;
        /// <summary>
        /// The page shown for the selected section, always obtained from the container by
        /// OnSelectedSettingsItemChanged.
        /// </summary>
        public ReduxSettingsViewModelBase CurrentSettingsViewModel
        {
            get { return this.currentSettingsViewModel; }
            set { SetProperty(ref this.currentSettingsViewModel, value); }
        }

        /// <summary>
        /// Gets or sets <see cref="ICommand"/> for the SaveSettings button.
        /// </summary>
        public ICommand SaveSettingsCommand { get; set; }

        /// <summary>
        /// Gets or sets <see cref="ICommand"/> for the Cancel button.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Gets a value indicating whether the settings are saved.
        /// </summary>
        public bool IsSaved { get; private set; }

        /// <summary>
        /// Gets a list of settings stores.
        /// </summary>
        private IList<ISettingsStore<ISettingsState>> SettingsStores { get; } = new List<ISettingsStore<ISettingsState>>();

        /// <summary>
        /// Occurs when the settings dialog window is closed.
        /// </summary>
        public Action DialogClosed;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsViewModel" /> class.
        /// </summary>
        public SettingsViewModel(
            IAppSettings appSettingsService,
            IList<ISettingsStore<ISettingsState>> settingsStores,
            IDialogCoordinator dialogCoordinator)
        {
            // Assigns the static logger that the other view models reach through
            // SettingsViewModel.IdeaLogger.
            SettingsViewModel.IdeaLogger = IdeaLogger  = IdeaDiagnostics.GetLogger("prideza.settingsui.viewmodels"); ;
            // Replaces the empty default list; Initialize reads this property, so the assignment
            // must come first.
            this.SettingsStores = settingsStores;
            // Runs before the first selection at the end of the constructor, because that
            // selection resolves a named registration made here.
            this.Initialize();
            this.RegisterSettingsSections(appSettingsService);

            // Makes the application settings service resolvable by anything else that uses the
            // container.
            IdeaContainerManager.Container.RegisterInstance<IAppSettings>(appSettingsService);
            // Templates are read from and written to the fixed settings template folder through
            // this repository.
            ISettingsTemplateRepository templatesOnDisk = new TemplatesOnDisk(SyneLin.Constants.SettingsTemplateFolder);
            IdeaContainerManager.Container.RegisterInstance<ISettingsTemplateRepository>(templatesOnDisk);

            // Selecting the first section immediately resolves its view model, so it needs a
            // matching named registration from Initialize.
            this.SelectedSettingsItem = this.SettingsList.FirstOrDefault();

            // Create permitted commands
            this.SaveSettingsCommand = new DelegateCommand(this.SaveSettings, this.CanSaveSettings);
            // Cancel has no can-execute check, so it is always enabled.
            this.CancelCommand = new DelegateCommand(this.Cancel);

            // Registers the dialog coordinator and this instance so that code resolving from the
            // container can reach them.
            IdeaContainerManager.Container.RegisterInstance(dialogCoordinator);
            IdeaContainerManager.Container.RegisterInstance(this);

            // Only SaveSettings sets this to true; cancelling leaves it false.
            this.IsSaved = false;
        }
        #endregion

        #region Commands

        public void Cancel()
        {
            // Leaves every store untouched and IsSaved false, so the caller can tell a cancel from
            // a save.
            this.DialogClosed?.Invoke();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Resolution in OnSelectedSettingsItemChanged uses the section's ToString() as the name,
        /// so a section can only be shown if that string equals one of the names registered here.
        /// InjectionConstructor(store) makes the container pass this specific store to the view
        /// model's constructor.
        /// </summary>
        private void Initialize()
        {
            foreach (var store in this.SettingsStores)
            {
                // Null stores are skipped here and also in SaveSettings.
                if (store == null)
                {
                    continue;
                }

                switch (store.SettingsType)
                {
                    case SettingsType.Cost:
                        IdeaContainerManager.Container.RegisterType<ReduxSettingsViewModelBase, CostSettingsViewModel>("Cost", new InjectionConstructor(store));
                        break;
                    case SettingsType.PreDesign:
                        IdeaContainerManager.Container.RegisterType<ReduxSettingsViewModelBase, PDSettingsViewModel>("Pre-design", new InjectionConstructor(store));
                        break;
                    case SettingsType.Solver:
                        IdeaContainerManager.Container.RegisterType<ReduxSettingsViewModelBase, SolverSettingsViewModel>("Solver", new InjectionConstructor(store));
                        break;
                    case SettingsType.Concrete:
                        IdeaContainerManager.Container.RegisterType<ReduxSettingsViewModelBase, ConcreteSettingsViewModel>("Concrete", new InjectionConstructor(store));
                        break;
                    case SettingsType.ConcreteFireDesign:
                        // The fire design and load extremes view models use the registration names
                        // defined on their settings classes rather than literal strings.
                        IdeaContainerManager.Container.RegisterType<ReduxSettingsViewModelBase, ConcreteFireDesignSettingsViewModel>(ConcreteFireDesignSettings.RegistrationName, new InjectionConstructor(store));
                        break;
                    case SettingsType.SteelFireDesign:
                        IdeaContainerManager.Container.RegisterType<ReduxSettingsViewModelBase, SteelFireDesignSettingsViewModel>(SteelFireDesignSettings.RegistrationName, new InjectionConstructor(store));
                        break;
                    case SettingsType.LoadExtremes:
                        IdeaContainerManager.Container.RegisterType<ReduxSettingsViewModelBase, LEXSettingsViewModel>(LoadExtremesSettings.RegistrationName, new InjectionConstructor(store));
                        break;
                    // Other store types get no section view model but still get an action
                    // dispatcher below.
                    default:
                        break;
                }

                // One singleton action dispatcher per store, keyed by the tag from that store's
                // state and bound to the same store.
                IdeaContainerManager.Container.RegisterSingleton<IActionDispatcher, ActionDispatcher>(store.GetState().GetSettingsTag(), new InjectionConstructor(store));
            }
        }

        /// <summary>
        /// Registers the settings sections.
        /// </summary>
        private void RegisterSettingsSections(IAppSettings appSettingsService)
        {
            // The list is rebuilt from scratch, and its contents depend only on the ConcreteSetup
            // and FireDesignSetup flags.
            this.SettingsList = new ObservableCollection<ISettings>();

            // A concrete setup gives Concrete, Solver and, if fire design is on, concrete Fire
            // Design. Otherwise the list is Cost, Design, optional steel Fire Design and Load
            // Extremes. For example, ConcreteSetup false with FireDesignSetup true yields four
            // sections.
            if (appSettingsService.ConcreteSetup)
            {
                var concreteSettings = new ConcreteSettings();
                concreteSettings.DisplayName = Properties.Resources.Concrete;
                this.SettingsList.Add(concreteSettings);

                var solverSettings = new SolverSettings();
                solverSettings.DisplayName = Properties.Resources.Solver;
                this.SettingsList.Add(solverSettings);

                if(appSettingsService.FireDesignSetup)
                {
                    var concreteFireDesignSettings = new ConcreteFireDesignSettings();
                    concreteFireDesignSettings.DisplayName = Properties.Resources.FireDesign;
                    this.SettingsList.Add(concreteFireDesignSettings);
                }
            }
            else
            {
                var costSettings = new CostSettings();
                costSettings.DisplayName = Properties.Resources.Cost;
                this.SettingsList.Add(costSettings);

                var preDesignSettings = new PDSettings();
                preDesignSettings.DisplayName = Properties.Resources.Design;
                this.SettingsList.Add(preDesignSettings);

                if (appSettingsService.FireDesignSetup)
                {
                    var steelFireDesignSettings = new SteelFireDesignSettings();
                    steelFireDesignSettings.DisplayName = Properties.Resources.FireDesign;
                    this.SettingsList.Add(steelFireDesignSettings);
                }

                var lexSettings = new LoadExtremesSettings();
                lexSettings.DisplayName = Properties.Resources.LoadExtremes;
                this.SettingsList.Add(lexSettings);
            }
        }

        /// <summary>
        /// Evaluates the selected settings item.
        /// </summary>
        /// <param name="selectedSettingsItem">The selected item.</param>
        private void OnSelectedSettingsItemChanged(ISettings selectedSettingsItem)
        {
            // A null selection keeps the current view model instead of clearing it.
            if (selectedSettingsItem == null)
            {
                return;
            }

            // Looks up the view model registered in Initialize under the section's ToString()
            // name.
            this.CurrentSettingsViewModel = IdeaContainerManager.Container.Resolve<ReduxSettingsViewModelBase>(selectedSettingsItem.ToString());
        }

        /// <summary>
        /// Saves the settings.
        /// </summary>
        private void SaveSettings()
        {
            foreach (var store in this.SettingsStores)
            {
                if (store == null)
                {
                    continue;
                }

                // Each store receives a save action tagged with its own settings type.
                store.Dispatch(new SaveSettingsAction(store.SettingsType));
            }

            // Set only after every store has been dispatched, and just before the dialog is
            // closed.
            this.IsSaved = true;
            this.DialogClosed?.Invoke();
        }

        /// <summary>
        /// Determines whether this instance can save settings.
        /// </summary>
        /// <returns>If save button should be enabled.</returns>
        private bool CanSaveSettings()
        {
            // Always true, so the save button is always enabled.
            return true;
        }
        #endregion
    }
}
