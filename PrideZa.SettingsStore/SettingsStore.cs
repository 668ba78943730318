using System;
using Redux;
using SyneLin.WsLibCssService;

namespace PrideZa.SettingsStore
{
    /// <summary>
    /// A settings store over a Redux store: the host gives the section, the design code, the initial state
    /// and the reducer that handles the section's actions (among them <see cref="Actions.SaveSettingsAction"/>).
    /// </summary>
    public class SettingsStore<TState> : ISettingsStore<TState>
        where TState : ISettingsState
    {
        private readonly Store<TState> store;

        public SettingsStore(SettingsType settingsType, CodeType codeType, TState initialState, Reducer<TState> reducer)
        {
            this.SettingsType = settingsType;
            this.CodeType = codeType;
            this.store = new Store<TState>(reducer, initialState);
        }

        public SettingsType SettingsType { get; }

        public CodeType CodeType { get; }

        public TState GetState() => this.store.GetState();

        public IAction Dispatch(IAction action) => this.store.Dispatch(action);

        public void Subscribe(Action<TState> onStateChanged)
        {
            this.store.Subscribe(new Listener(onStateChanged ?? throw new ArgumentNullException(nameof(onStateChanged))));
        }

        private sealed class Listener : IObserver<TState>
        {
            private readonly Action<TState> onNext;

            public Listener(Action<TState> onNext)
            {
                this.onNext = onNext;
            }

            public void OnNext(TState value) => this.onNext(value);

            public void OnError(Exception error)
            {
            }

            public void OnCompleted()
            {
            }
        }
    }
}
