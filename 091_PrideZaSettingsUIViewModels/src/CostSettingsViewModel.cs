namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.SettingsStore;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;

    /// <summary>
    /// The view model of the Cost section (CostSettings) over its store.
    /// </summary>
    public class CostSettingsViewModel : SectionWithoutTreesViewModel
    {
        public CostSettingsViewModel(ISettingsStore<ISettingsState> store)
            : base(store, Properties.Resources.Cost)
        {
        }
    }
}
