namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.SettingsStore;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;

    /// <summary>
    /// The view model of the Concrete section (ConcreteSettings) over its store.
    /// </summary>
    public class ConcreteSettingsViewModel : SectionWithoutTreesViewModel
    {
        public ConcreteSettingsViewModel(ISettingsStore<ISettingsState> store)
            : base(store, Properties.Resources.Concrete)
        {
        }
    }
}
