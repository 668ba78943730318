/*
 * Shows the steel fire design settings as three groups (fire curve, material degradation, fire
 * protection) built from the SteelFireDesignSettings in the store state. A template selector
 * follows the groups. The constructor builds the trees, selects the first and then subscribes to
 * store changes through the base class handler. Rebuilding keeps the selected group by title.
 */
namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.SettingsStore;
    using PrideZa.SettingsStore.BasicTypes;
    using PrideZa.SettingsStore.States;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;
    using PrideZa.SettingsUI.Views.HierarchicalItems;
    using PrideZa.SettingsUI.Views.HierarchicalThree.FireDesign;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// Represents the view model for the settings.
    /// </summary>
    public class SteelFireDesignSettingsViewModel : ReduxSettingsViewModelBase
    {
        /// <summary>
        /// Receives the store registered for SteelFireDesign through the container's injection
        /// constructor.
        /// </summary>
        public SteelFireDesignSettingsViewModel(ISettingsStore<SteelFireDesignSettingsState> store)
            : base(store)
        {
            SettingSectionTitle = Properties.Resources.FireDesign;
            RegisterHierarchicalTrees();
            SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault();
            store.Subscribe(OnStoreStateChanged);
        }

        /// <summary>
        /// Intentionally empty: these trees are built without a data provider.
        /// </summary>
        public override void RegisterDataProviderService()
        {
        }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            // A state of any other type makes the cast null and the next line throw.
            var storeState = ((this.store.GetState()) as SteelFireDesignSettingsState);
            SteelFireDesignHierarchicalTreeFactory hierarchicalTreeFactory = new SteelFireDesignHierarchicalTreeFactory(storeState.SteelFireDesignSettings);

            this.HierarchicalTrees = new ObservableCollection<object>();
            HierarchicalTrees.Add(new HierarchicalItem(Properties.Resources.FireCurve, hierarchicalTreeFactory.GetFireCurveHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Properties.Resources.MaterialDegradation, hierarchicalTreeFactory.GetMaterialDegradationHierarchicalTree()));
            // This group title comes from the shared translation resources, unlike the other
            // titles, which come from this project's resources.
            HierarchicalTrees.Add(new HierarchicalItem(PrideZa.Translation.Resources.FireProtection, hierarchicalTreeFactory.GetFireProtectionHierarchicalTree()));
            // The selector gets this view model, the store cast to its steel fire design type, and
            // the template name passed to this method.
            HierarchicalTrees.Add(new TemplateSelectorViewModel(Properties.Resources.Templates, this, store as ISettingsStore<SteelFireDesignSettingsState>, templateName));
            // Restores the previous group by title, so selecting "Fire curve" survives a rebuild;
            // a selection that is not an IHierarchicalItem matches nothing and becomes null.
            if (this.SelectedHierarchicalTree != null)
            {
                this.SelectedHierarchicalTree = this.HierarchicalTrees.FirstOrDefault(t =>
                this.SelectedHierarchicalTree is IHierarchicalItem item &&
                (t as IHierarchicalItem).Title == item.Title);
            }

            // Raised because HierarchicalTrees now refers to a new collection instance.
            RaisePropertyChanged("HierarchicalTrees");
        }
    }
}
