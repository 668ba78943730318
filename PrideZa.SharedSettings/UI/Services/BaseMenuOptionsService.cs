namespace PrideZa.SharedSettings.UI.Services
{
    /// <summary>
    /// Base of the service that tells a settings window which settings forms its menu offers; an
    /// application registers its own (the concrete design codes register
    /// ConcreteMenuOptionsService). It needs nothing of the property grid, so it lives with the
    /// shared settings.
    /// </summary>
    public abstract class BaseMenuOptionsService
    {
    }
}
