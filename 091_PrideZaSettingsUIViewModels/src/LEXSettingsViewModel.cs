namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.SettingsStore;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;

    /// <summary>
    /// The view model of the Load extremes section (LoadExtremesSettings) over its store.
    /// </summary>
    public class LEXSettingsViewModel : SectionWithoutTreesViewModel
    {
        public LEXSettingsViewModel(ISettingsStore<ISettingsState> store)
            : base(store, Properties.Resources.LoadExtremes)
        {
        }
    }
}
