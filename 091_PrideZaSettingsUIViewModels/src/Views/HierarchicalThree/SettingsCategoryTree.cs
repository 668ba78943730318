namespace PrideZa.SettingsUI.Views.HierarchicalThree
{
    using PrideZa.SettingsUI.Views.HierarchicalItems;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Builds the nodes of one tree of a settings section: a leaf for each readable value of the settings
    /// object whose [Category] is the tree's, in declaration order.
    /// </summary>
    public static class SettingsCategoryTree
    {
        public static ObservableCollection<object> Build(object settings, string category)
        {
            var items = settings.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetCustomAttribute<CategoryAttribute>()?.Category == category)
                .Select(p => (object)new SettingsValueItem(settings, p));
            return new ObservableCollection<object>(items);
        }
    }
}
