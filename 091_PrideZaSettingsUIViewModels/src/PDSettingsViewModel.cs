/*
 * Builds the design settings page for a pre-design settings store. It reads the current PDSettings
 * from the store state and asks a tree factory for four setting groups, then adds a template
 * selector. It keeps the user's selected group by title when the trees are rebuilt. The
 * constructor creates the data provider, builds the trees, selects the first one and only then
 * subscribes to store changes through the base class handler.
 */
namespace PrideZa.SettingsUI.ViewModels
{
    using CI.ApplicationSettings.PreDesign;
    using PrideZa.SettingsStore;
    using PrideZa.SettingsStore.BasicTypes;
    using PrideZa.SettingsStore.States;
    using PrideZa.SettingsUI.Services;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;
    using PrideZa.SettingsUI.Views.HierarchicalItems;
    using PrideZa.SettingsUI.Views.HierarchicalThree;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// PreDesignSettingsUIViewModel.
    /// </summary>
    public class PDSettingsViewModel : ReduxSettingsViewModelBase
    {
        /// <summary>
        /// Data provider built from the store's code type and handed to the tree factory each time
        /// the trees are rebuilt.
        /// </summary>
        private PDDataProviderService pdDataProviderService;

        public PDSettingsViewModel(ISettingsStore<ISettingsState> store)
            : base(store)
        {
            SettingSectionTitle = Properties.Resources.Design;
            // Must exist before RegisterHierarchicalTrees runs, because the factory is constructed
            // with it.
            pdDataProviderService = new PDDataProviderService(store.CodeType);
            RegisterHierarchicalTrees();
            // Starts on the first entry, the General group.
            SelectedHierarchicalTree = this.HierarchicalTrees.FirstOrDefault();
            store.Subscribe(OnStoreStateChanged);
        }

        public override void RegisterDataProviderService()
        {
            // Replaces the provider using the store's current CodeType; trees already built keep
            // the old instance until RegisterHierarchicalTrees runs again.
            pdDataProviderService = new PDDataProviderService(this.store.CodeType);
        }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            // If the state is not a PDSettingsState, the "as" cast yields null and reading
            // PDSettings throws a NullReferenceException.
            PDSettings pdSettings = (this.store.GetState() as PDSettingsState).PDSettings;
            PDHierarchicalTreeFactory pdDialogHierarchicalTreeFactory = new PDHierarchicalTreeFactory(pdSettings, pdDataProviderService);

            // A new collection replaces the old one rather than being cleared, so the view only
            // sees it after the property change raised at the end.
            HierarchicalTrees = new ObservableCollection<object>();
            HierarchicalTrees.Add(new HierarchicalItem(Properties.Resources.General, pdDialogHierarchicalTreeFactory.GetGeneralHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Properties.Resources.BoltAssemblies, pdDialogHierarchicalTreeFactory.GetBoltAssembliesOptimizationHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Properties.Resources.Operations, pdDialogHierarchicalTreeFactory.GetOperationsHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Properties.Resources.Autodesign, pdDialogHierarchicalTreeFactory.GetAutodesignHierarchicalTree()));
            // The template selector is added last and receives this view model, the store and the
            // optional template name.
            HierarchicalTrees.Add(new TemplateSelectorViewModel(Properties.Resources.Templates, this, store as ISettingsStore<PDSettingsState>, templateName));

            // Restores the previous selection by title: if "Operations" was selected, the newly
            // built Operations item is chosen. If the old selection is not an IHierarchicalItem,
            // nothing matches and the selection becomes null.
            if (this.SelectedHierarchicalTree != null)
            {
                this.SelectedHierarchicalTree = this.HierarchicalTrees.FirstOrDefault(t =>
                this.SelectedHierarchicalTree is IHierarchicalItem item &&
                (t as IHierarchicalItem).Title == item.Title);
            }

            // Notifies bindings because the collection instance itself was replaced.
            RaisePropertyChanged("HierarchicalTrees");
        }
    }
}
