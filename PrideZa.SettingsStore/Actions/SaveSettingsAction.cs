using Redux;

namespace PrideZa.SettingsStore.Actions
{
    /// <summary>Asks the store of a section to save its settings.</summary>
    public class SaveSettingsAction : IAction
    {
        public SaveSettingsAction(SettingsType settingsType)
        {
            this.SettingsType = settingsType;
        }

        /// <summary>The section to save.</summary>
        public SettingsType SettingsType { get; }
    }
}
