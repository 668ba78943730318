// Stand-in for the .NET "Redux" library's actions, reducer and store (not served here): the
// members the settings stores call, with the library's semantics.
using System;
using System.Collections.Generic;

namespace Redux
{
    /// <summary>A message that asks a store to change its state.</summary>
    public interface IAction
    {
    }

    /// <summary>Gives the next state from the current one and an action.</summary>
    public delegate TState Reducer<TState>(TState previousState, IAction action);

    /// <summary>A store that holds one state and changes it only through dispatched actions.</summary>
    public interface IStore<TState> : IObservable<TState>
    {
        IAction Dispatch(IAction action);

        TState GetState();
    }

    /// <summary>
    /// Holds the state; Dispatch runs the reducer on it and then hands the new state to every
    /// subscriber. A new subscriber first gets the current state.
    /// </summary>
    public class Store<TState> : IStore<TState>
    {
        private readonly object sync = new object();
        private readonly Reducer<TState> reducer;
        private readonly List<IObserver<TState>> observers = new List<IObserver<TState>>();
        private TState lastState;

        public Store(Reducer<TState> reducer, TState initialState = default(TState))
        {
            this.reducer = reducer ?? throw new ArgumentNullException(nameof(reducer));
            this.lastState = initialState;
        }

        public IAction Dispatch(IAction action)
        {
            IObserver<TState>[] current;
            TState state;
            lock (this.sync)
            {
                this.lastState = this.reducer(this.lastState, action);
                state = this.lastState;
                current = this.observers.ToArray();
            }

            foreach (var observer in current)
            {
                observer.OnNext(state);
            }

            return action;
        }

        public TState GetState()
        {
            lock (this.sync)
            {
                return this.lastState;
            }
        }

        public IDisposable Subscribe(IObserver<TState> observer)
        {
            if (observer == null)
            {
                throw new ArgumentNullException(nameof(observer));
            }

            lock (this.sync)
            {
                this.observers.Add(observer);
            }

            observer.OnNext(this.GetState());
            return new Subscription(() =>
            {
                lock (this.sync)
                {
                    this.observers.Remove(observer);
                }
            });
        }

        private sealed class Subscription : IDisposable
        {
            private Action dispose;

            public Subscription(Action dispose)
            {
                this.dispose = dispose;
            }

            public void Dispose()
            {
                this.dispose?.Invoke();
                this.dispose = null;
            }
        }
    }
}
