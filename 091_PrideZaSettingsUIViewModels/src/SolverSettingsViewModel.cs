/*
 * Shows the solver settings as two groups, GMNA and thermal analysis, built by a tree factory from
 * the SolverSettings in the store state. There is no data provider and no template selector. The
 * constructor builds the trees, selects the first, then subscribes to store changes through the
 * base class handler.
 */
namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.SettingsStore;
    using PrideZa.SettingsStore.BasicTypes;
    using PrideZa.SettingsStore.States;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;
    using PrideZa.SettingsUI.Views.HierarchicalItems;
    using PrideZa.SettingsUI.Views.HierarchicalThree;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// Represents the view model for the solver settings.
    /// </summary>
    public class SolverSettingsViewModel : ReduxSettingsViewModelBase
    {
        /// <summary>
        /// The store is typed to SolverSettingsState, and the container supplies it through the
        /// injection constructor registered in SettingsViewModel.
        /// </summary>
        public SolverSettingsViewModel(ISettingsStore<SolverSettingsState> store)
            : base(store)
        {
            SettingSectionTitle = Properties.Resources.Solver;
            RegisterHierarchicalTrees();
            SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault();
            store.Subscribe(OnStoreStateChanged);
        }

        /// <summary>
        /// Intentionally empty: the solver trees need no data provider.
        /// </summary>
        public override void RegisterDataProviderService()
        {
        }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            // If the state is not a SolverSettingsState, the cast yields null and reading
            // SolverSettings throws.
            var storeState = ((this.store.GetState()) as SolverSettingsState);
            SolverHierarchicalTreeFactory hierarchicalTreeFactory = new SolverHierarchicalTreeFactory(storeState.SolverSettings);

            // A new collection replaces the old one, and the final property change tells bindings
            // about it.
            this.HierarchicalTrees = new ObservableCollection<object>();
            HierarchicalTrees.Add(new HierarchicalItem(Properties.Resources.GMNA, hierarchicalTreeFactory.GetGmnaHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Properties.Resources.ThermalAnalysis, hierarchicalTreeFactory.GetThermAnalysisHierarchicalTree()));

            // Keeps the same group selected after a rebuild by matching titles; if nothing
            // matches, the selection becomes null.
            if (this.SelectedHierarchicalTree != null)
            {
                this.SelectedHierarchicalTree = this.HierarchicalTrees.FirstOrDefault(t =>
                this.SelectedHierarchicalTree is IHierarchicalItem item &&
                (t as IHierarchicalItem).Title == item.Title);
            }

            RaisePropertyChanged("HierarchicalTrees");
        }
    }
}
