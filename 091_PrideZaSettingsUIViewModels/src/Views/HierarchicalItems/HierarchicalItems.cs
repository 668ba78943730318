namespace PrideZa.SettingsUI.Views.HierarchicalItems
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Reflection;

    /// <summary>
    /// A node of a settings section's trees, found again by its title when the trees are rebuilt.
    /// </summary>
    public interface IHierarchicalItem
    {
        string Title { get; }
    }

    /// <summary>
    /// A titled node holding the nodes below it.
    /// </summary>
    public class HierarchicalItem : IHierarchicalItem
    {
        public HierarchicalItem(string title, IEnumerable<object> items)
        {
            this.Title = title;
            this.Items = new ObservableCollection<object>(items);
        }

        public string Title { get; }

        public ObservableCollection<object> Items { get; }
    }

    /// <summary>
    /// A leaf showing one value of a settings object.
    /// </summary>
    public class SettingsValueItem : IHierarchicalItem
    {
        private readonly object settings;
        private readonly PropertyInfo property;

        public SettingsValueItem(object settings, PropertyInfo property)
        {
            this.settings = settings;
            this.property = property;
        }

        /// <summary>The name of the value.</summary>
        public string Title => this.property.Name;

        /// <summary>The value as the settings object holds it now.</summary>
        public object Value => this.property.GetValue(this.settings);
    }
}
