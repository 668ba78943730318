using System;
using Redux;
using SyneLin.WsLibCssService;

namespace PrideZa.SettingsStore
{
    /// <summary>
    /// The store of one settings section. Covariant, so a store of a section's state is also a store of
    /// <see cref="ISettingsState"/>.
    /// </summary>
    public interface ISettingsStore<out TState>
        where TState : ISettingsState
    {
        /// <summary>The section the store holds.</summary>
        SettingsType SettingsType { get; }

        /// <summary>The design code the settings follow.</summary>
        CodeType CodeType { get; }

        TState GetState();

        /// <summary>Runs the store's reducer on the action and tells the subscribers the new state.</summary>
        IAction Dispatch(IAction action);

        /// <summary>Calls <paramref name="onStateChanged"/> with the current state and with every later one.</summary>
        void Subscribe(Action<TState> onStateChanged);
    }
}
