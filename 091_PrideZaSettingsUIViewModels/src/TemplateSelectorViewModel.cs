namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.IoC;
    using PrideZa.SettingsStore;
    using PrideZa.SettingsUI.Services;
    using PrideZa.SettingsUI.ViewModels.ViewModelBase;
    using PrideZa.SettingsUI.Views.HierarchicalItems;
    using System.Collections.Generic;

    /// <summary>
    /// The last tree of a section that has templates: the templates saved for the section's store, from the
    /// template repository the settings dialog registers, and the one the section was built with.
    /// </summary>
    public class TemplateSelectorViewModel : IHierarchicalItem
    {
        public TemplateSelectorViewModel(string title, ReduxSettingsViewModelBase settingsViewModel, ISettingsStore<ISettingsState> store, string templateName)
        {
            this.Title = title;
            this.SettingsViewModel = settingsViewModel;
            this.SelectedTemplate = templateName;
            var repository = IdeaContainerManager.Container.TryResolve<ISettingsTemplateRepository>();
            this.Templates = repository?.GetTemplateNames(store.GetState().GetSettingsTag()) ?? new List<string>();
        }

        public string Title { get; }

        /// <summary>The section the templates are for.</summary>
        public ReduxSettingsViewModelBase SettingsViewModel { get; }

        /// <summary>The names of the templates saved for the section.</summary>
        public IList<string> Templates { get; }

        /// <summary>The template the section was built with; null when built from the store alone.</summary>
        public string SelectedTemplate { get; }
    }
}
