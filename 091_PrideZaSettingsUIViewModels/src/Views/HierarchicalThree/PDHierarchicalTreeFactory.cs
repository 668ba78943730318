/*
 * Builds the pre-design trees, one per category name, each by SettingsCategoryTree from the same
 * settings object; the data provider service is only kept and handed out, and none of the tree
 * methods read it.
 */
namespace PrideZa.SettingsUI.Views.HierarchicalThree
{
    using CI.ApplicationSettings.PreDesign;
    using PrideZa.SettingsUI.Services;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Builds the trees of the pre-design (Design) section from its settings.
    /// </summary>
    public class PDHierarchicalTreeFactory
    {
        private readonly PDSettings settings;

        public PDHierarchicalTreeFactory(PDSettings settings, PDDataProviderService dataProviderService)
        {
            this.settings = settings;
            // Kept only for callers that read it through the property.
            this.DataProviderService = dataProviderService;
        }

        /// <summary>The data the trees read for the settings' design code.</summary>
        public PDDataProviderService DataProviderService { get; }

        public ObservableCollection<object> GetGeneralHierarchicalTree() => SettingsCategoryTree.Build(this.settings, "General");

        /// <summary>
        /// The category string is "BoltAssemblies", not the method's "BoltAssembliesOptimization",
        /// so a property must carry exactly this [Category] to appear in the tree.
        /// </summary>
        public ObservableCollection<object> GetBoltAssembliesOptimizationHierarchicalTree() => SettingsCategoryTree.Build(this.settings, "BoltAssemblies");

        public ObservableCollection<object> GetOperationsHierarchicalTree() => SettingsCategoryTree.Build(this.settings, "Operations");

        public ObservableCollection<object> GetAutodesignHierarchicalTree() => SettingsCategoryTree.Build(this.settings, "Autodesign");
    }
}
