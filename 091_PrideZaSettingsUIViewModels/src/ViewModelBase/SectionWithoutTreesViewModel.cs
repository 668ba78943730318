namespace PrideZa.SettingsUI.ViewModels.ViewModelBase
{
    using PrideZa.SettingsStore;
    using System.Collections.ObjectModel;

    /// <summary>
    /// A settings section over its store for which no part holds trees: it shows its title with no trees.
    /// </summary>
    public abstract class SectionWithoutTreesViewModel : ReduxSettingsViewModelBase
    {
        protected SectionWithoutTreesViewModel(ISettingsStore<ISettingsState> store, string title)
            : base(store)
        {
            SettingSectionTitle = title;
            RegisterHierarchicalTrees();
            store.Subscribe(OnStoreStateChanged);
        }

        public override void RegisterDataProviderService()
        {
        }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            this.HierarchicalTrees = new ObservableCollection<object>();
            RaisePropertyChanged("HierarchicalTrees");
        }
    }
}
