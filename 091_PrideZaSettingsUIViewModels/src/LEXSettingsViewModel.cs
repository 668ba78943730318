namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.SettingsStore;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;
    using System.Collections.ObjectModel;

    /// <summary>
    /// The view model of the Load extremes section (LoadExtremesSettings) over its store. No part holds trees for this section, so
    /// it shows its title with no trees.
    /// </summary>
    public class LEXSettingsViewModel : ReduxSettingsViewModelBase
    {
        public LEXSettingsViewModel(ISettingsStore<ISettingsState> store)
            : base(store)
        {
            SettingSectionTitle = Properties.Resources.LoadExtremes;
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
