namespace PrideZa.SettingsStore
{
    /// <summary>The state a settings store holds.</summary>
    public interface ISettingsState
    {
        /// <summary>The tag of the settings section, the name its store's dispatcher is registered under.</summary>
        string GetSettingsTag();
    }
}
