namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.SettingsStore;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;

    /// <summary>
    /// The view model of the concrete Fire design section (ConcreteFireDesignSettings) over its store.
    /// </summary>
    public class ConcreteFireDesignSettingsViewModel : SectionWithoutTreesViewModel
    {
        public ConcreteFireDesignSettingsViewModel(ISettingsStore<ISettingsState> store)
            : base(store, Properties.Resources.FireDesign)
        {
        }
    }
}
