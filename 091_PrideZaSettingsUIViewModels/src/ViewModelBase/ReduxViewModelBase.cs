namespace PrideZa.SettingsUI.ViewModels.ViewModelBase
{
    using PrideZa.NotificationBase.Vm;

    /// <summary>
    /// Base of the settings dialog's view models, which show the state of settings stores.
    /// </summary>
    public abstract class ReduxViewModelBase : BindableBase
    {
    }
}
