/*
 * Reads and writes a settings root through an ordered array of providers. Fetch turns the path
 * into a key and the leaf keys below it, asks each provider only for the keys still missing, so an
 * earlier provider wins, and rebuilds the value from the merged pairs. Write flattens a value into
 * keys, writes them to the one provider given and notifies the root's subscribers; Subscribe
 * registers a callback that fetches the path anew on each notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.SharedSettings.Converters;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;

namespace PrideZa.SharedSettings
{
    /// <summary>
    /// The accessor of a settings root over providers asked in the given order.
    /// </summary>
    public class Settings<TRoot> : ISettings<TRoot>
        where TRoot : IRoot, new()
    {
        private readonly IKeyBuilder keyBuilder;
        private readonly IReadOnlyProvider[] providers;
        private readonly IValuesToObjectTreeConverter valuesToObjectTreeConverter;
        private readonly ISubscribersManager subscribersManager;

        public Settings(
            IKeyBuilder keyBuilder,
            IReadOnlyProvider[] providers,
            IValuesToObjectTreeConverter valuesToObjectTreeConverter,
            ISubscribersManager subscribersManager)
        {
            this.keyBuilder = keyBuilder ?? throw new ArgumentNullException(nameof(keyBuilder));
            this.providers = providers ?? throw new ArgumentNullException(nameof(providers));
            this.valuesToObjectTreeConverter = valuesToObjectTreeConverter ?? throw new ArgumentNullException(nameof(valuesToObjectTreeConverter));
            this.subscribersManager = subscribersManager ?? throw new ArgumentNullException(nameof(subscribersManager));
            // Checked after the null checks, so an empty array or a null entry fails here rather
            // than on the first fetch.
            if (providers.Length == 0 || providers.Any(p => p == null))
            {
                throw new ArgumentException("An accessor needs at least one provider, and no empty one.", nameof(providers));
            }
        }

        /// <summary>The providers, in the order they are asked.</summary>
        public IReadOnlyList<IReadOnlyProvider> Providers => providers;

        public TValue Fetch<TValue>(Expression<Func<TRoot, TValue>> path)
        {
            var key = keyBuilder.GetKey(path);
            // The declared type, not TValue, decides the keys: for p => (object)p.Graphics they
            // come from the Graphics section's type.
            var type = ValueType(path);
            var keys = keyBuilder.GetKeys(type, key);

            var values = new Dictionary<Key, object>();
            var wanted = keys.ToList();
            foreach (var provider in providers)
            {
                // Stops once every key is found, so lower providers such as the factory defaults
                // are not read at all.
                if (wanted.Count == 0)
                {
                    break;
                }

                var found = provider.Read(wanted);
                foreach (var pair in found)
                {
                    values[pair.Key] = pair.Value;
                }

                // Example with providers [unsaved edits, user file, defaults] and leaves X and Y:
                // if the edits hold X, the user file is asked only for Y. A key returned with a
                // null value still counts as found.
                wanted = wanted.Where(k => !found.ContainsKey(k.Key)).ToList();
            }

            var value = valuesToObjectTreeConverter.ToObjectTree(type, key, values);
            // A null tree gives default(TValue), e.g. false for bool, instead of a failing
            // unboxing cast.
            return value == null ? default : (TValue)value;
        }

        /// <summary>
        /// The token only stops a task that has not started; once Fetch runs it is not checked.
        /// </summary>
        public Task<TValue> FetchAsync<TValue>(Expression<Func<TRoot, TValue>> path, CancellationToken cancellationToken = default)
        {
            // The providers read files, so the fetch runs off the caller's thread.
            return Task.Run(() => Fetch(path), cancellationToken);
        }

        public void Write<TValue>(Expression<Func<TRoot, TValue>> path, TValue value, IProvider provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException(nameof(provider));
            }

            var key = keyBuilder.GetKey(path);
            var values = valuesToObjectTreeConverter.ToValues(ValueType(path), key, value);
            provider.Write(values);
            // When ToValues gives no keys, the path's own key is notified, so subscribers still
            // hear of the write; notification happens even if this accessor never reads the
            // provider written to.
            subscribersManager.Notify(typeof(TRoot), values.Keys.DefaultIfEmpty(key));
        }

        public IDisposable Subscribe<TValue>(Expression<Func<TRoot, TValue>> path, Action<TValue> onChanged)
        {
            if (onChanged == null)
            {
                throw new ArgumentNullException(nameof(onChanged));
            }

            // The callback fetches through this accessor's providers, so it receives the merged
            // value; a provider asked earlier can hide what was written.
            return subscribersManager.Subscribe(typeof(TRoot), keyBuilder.GetKey(path), () => onChanged(Fetch(path)));
        }

        /// <summary>The declared type of what the path leads to, seen through a cast to TValue.</summary>
        private static Type ValueType<TValue>(Expression<Func<TRoot, TValue>> path)
        {
            Expression body = path.Body;
            // Peels nested casts, e.g. p => (object)(long)p.Count gives the declared type of
            // Count.
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }

            return body.Type;
        }
    }
}
