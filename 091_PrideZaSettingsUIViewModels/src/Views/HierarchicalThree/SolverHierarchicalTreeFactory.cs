/*
 * Builds the solver section's GMNA and thermal analysis trees by asking SettingsCategoryTree for
 * the solver settings' properties whose [Category] is "GMNA" or "ThermalAnalysis".
 */
namespace PrideZa.SettingsUI.Views.HierarchicalThree
{
    using CI.ApplicationSettings.Solver;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Builds the trees of the solver section from its settings.
    /// </summary>
    public class SolverHierarchicalTreeFactory
    {
        private readonly SolverSettings settings;

        public SolverHierarchicalTreeFactory(SolverSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// The string comparison is case-sensitive, so the category must read "GMNA" in these
        /// capitals.
        /// </summary>
        public ObservableCollection<object> GetGmnaHierarchicalTree() => SettingsCategoryTree.Build(this.settings, "GMNA");

        public ObservableCollection<object> GetThermAnalysisHierarchicalTree() => SettingsCategoryTree.Build(this.settings, "ThermalAnalysis");
    }
}
