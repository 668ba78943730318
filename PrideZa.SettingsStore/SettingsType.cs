namespace PrideZa.SettingsStore
{
    /// <summary>The section of the application settings a store holds.</summary>
    public enum SettingsType
    {
        Cost,
        PreDesign,
        Solver,
        Concrete,
        ConcreteFireDesign,
        SteelFireDesign,
        LoadExtremes,
    }
}
