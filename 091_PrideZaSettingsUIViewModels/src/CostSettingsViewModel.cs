namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.SettingsStore;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;
    using System.Collections.ObjectModel;

    /// <summary>
    /// The view model of the Cost section (CostSettings) over its store. No part holds trees for this section, so
    /// it shows its title with no trees.
    /// </summary>
    public class CostSettingsViewModel : ReduxSettingsViewModelBase
    {
        public CostSettingsViewModel(ISettingsStore<ISettingsState> store)
            : base(store)
        {
            SettingSectionTitle = Properties.Resources.Cost;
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
