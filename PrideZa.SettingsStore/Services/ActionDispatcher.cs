using Redux;

namespace PrideZa.SettingsStore.Services
{
    /// <summary>Dispatches actions to the store of one settings section.</summary>
    public interface IActionDispatcher
    {
        IAction Dispatch(IAction action);
    }

    /// <summary>An <see cref="IActionDispatcher"/> bound to one store.</summary>
    public class ActionDispatcher : IActionDispatcher
    {
        private readonly ISettingsStore<ISettingsState> store;

        public ActionDispatcher(ISettingsStore<ISettingsState> store)
        {
            this.store = store;
        }

        public IAction Dispatch(IAction action) => this.store.Dispatch(action);
    }
}
