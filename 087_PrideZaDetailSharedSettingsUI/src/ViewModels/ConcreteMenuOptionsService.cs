using PrideZa.SharedSettings.UI.Services;

namespace PrideZa.DetailSharedSettings.UI.ViewModels
{
    /// <summary>
    /// The menu options service of the concrete (Detail) settings window, registered as its
    /// <see cref="BaseMenuOptionsService"/>; its menu offers the settings forms of the codes
    /// registered beside it.
    /// </summary>
    public class ConcreteMenuOptionsService : BaseMenuOptionsService
    {
    }
}
