namespace PrideZa.SettingsUI.ViewModels.ViewModelBase
{
    using PrideZa.SettingsStore;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Base of a settings section's view model: the section's store, its title and the hierarchical trees
    /// built from the store's state. The trees are built again whenever the store's state changes.
    /// </summary>
    public abstract class ReduxSettingsViewModelBase : ReduxViewModelBase
    {
        protected readonly ISettingsStore<ISettingsState> store;

        private object selectedHierarchicalTree;

        protected ReduxSettingsViewModelBase(ISettingsStore<ISettingsState> store)
        {
            this.store = store;
        }

        /// <summary>Gets or sets the section's title.</summary>
        public string SettingSectionTitle { get; set; }

        /// <summary>
        /// Gets or sets the section's trees (and the template selector where the section has one). A rebuild sets
        /// a new collection and raises the change itself.
        /// </summary>
        public ObservableCollection<object> HierarchicalTrees { get; set; }

        /// <summary>Gets or sets the tree shown.</summary>
        public object SelectedHierarchicalTree
        {
            get { return this.selectedHierarchicalTree; }
            set { SetProperty(ref this.selectedHierarchicalTree, value); }
        }

        /// <summary>Creates the services the section's trees read.</summary>
        public abstract void RegisterDataProviderService();

        /// <summary>Builds the section's trees from the store's state; a template selector gets <paramref name="templateName"/>.</summary>
        public abstract void RegisterHierarchicalTrees(string templateName = null);

        /// <summary>Rebuilds the trees from the store's new state.</summary>
        protected void OnStoreStateChanged(ISettingsState state)
        {
            this.RegisterDataProviderService();
            this.RegisterHierarchicalTrees();
        }
    }
}
