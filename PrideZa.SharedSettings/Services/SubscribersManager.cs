/*
 * Keeps every subscription, each a root type, key and callback, in one list under one lock.
 * Subscribe adds an entry and returns it as the disposable whose Dispose removes it again. Notify
 * picks the entries of exactly the same root type whose key and any changed key contain one
 * another, then calls them outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Services
{
    /// <summary>
    /// Keeps the subscriptions of all accessors; registered once per container, so a write through
    /// one accessor reaches the subscribers of another accessor of the same root.
    /// </summary>
    public class SubscribersManager : ISubscribersManager
    {
        private readonly object sync = new object();
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public IDisposable Subscribe(Type rootType, Key key, Action onChanged)
        {
            // A null key subscribes to the whole root; a null root type or callback throws before
            // anything is added.
            var subscription = new Subscription(this, rootType ?? throw new ArgumentNullException(nameof(rootType)), key ?? Key.Root, onChanged ?? throw new ArgumentNullException(nameof(onChanged)));
            lock (sync)
            {
                subscriptions.Add(subscription);
            }

            return subscription;
        }

        public void Notify(Type rootType, IEnumerable<Key> changedKeys)
        {
            // Materialised once because it is enumerated per subscription; null becomes an empty
            // list, which matches no subscription.
            var changed = (changedKeys ?? Enumerable.Empty<Key>()).ToList();
            List<Subscription> affected;
            lock (sync)
            {
                // The test runs both ways, as Key.Contains decides, so a subscriber hears writes
                // inside its key and writes of a section enclosing it; root types must be the same
                // Type, not a base type, and each match is called once however many keys hit it.
                affected = subscriptions
                    .Where(s => s.RootType == rootType && changed.Any(k => s.Key.Contains(k) || k.Contains(s.Key)))
                    .ToList();
            }

            // Called outside the lock, so a callback may read settings or subscribe again.
            foreach (var subscription in affected)
            {
                // Callbacks run on the notifying thread in subscription order; an exception from
                // one leaves the later ones uncalled.
                subscription.OnChanged();
            }
        }

        private void Remove(Subscription subscription)
        {
            lock (sync)
            {
                // Removing an entry already gone does nothing, so disposing a subscription twice
                // is harmless.
                subscriptions.Remove(subscription);
            }
        }

        private sealed class Subscription : IDisposable
        {
            private readonly SubscribersManager owner;

            public Subscription(SubscribersManager owner, Type rootType, Key key, Action onChanged)
            {
                this.owner = owner;
                RootType = rootType;
                Key = key;
                OnChanged = onChanged;
            }

            public Type RootType { get; }

            public Key Key { get; }

            public Action OnChanged { get; }

            public void Dispose() => owner.Remove(this);
        }
    }
}
