/*
 * Builds the steel fire design trees by passing the settings and one category name per tree to
 * SettingsCategoryTree, which makes a leaf for each readable public property with that [Category].
 */
namespace PrideZa.SettingsUI.Views.HierarchicalThree.FireDesign
{
    using CI.ApplicationSettings.FireDesign;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Builds the trees of the steel fire design section from its settings.
    /// </summary>
    public class SteelFireDesignHierarchicalTreeFactory
    {
        private readonly SteelFireDesignSettings settings;

        public SteelFireDesignHierarchicalTreeFactory(SteelFireDesignSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Each call builds a new collection, and a category no property carries gives an empty
        /// tree.
        /// </summary>
        public ObservableCollection<object> GetFireCurveHierarchicalTree() => SettingsCategoryTree.Build(this.settings, "FireCurve");

        public ObservableCollection<object> GetMaterialDegradationHierarchicalTree() => SettingsCategoryTree.Build(this.settings, "MaterialDegradation");

        public ObservableCollection<object> GetFireProtectionHierarchicalTree() => SettingsCategoryTree.Build(this.settings, "FireProtection");
    }
}
