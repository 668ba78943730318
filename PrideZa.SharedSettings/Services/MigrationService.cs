/*
 * Turns a settings tree saved in an older shape into flat key and value pairs of the current root.
 * Migrate parses the text, requires a JSON object and starts Walk at Key.Root; Walk recurses
 * through the properties the key builder lists for each section type, converting leaf values and
 * descending into sections. The overload with a target writes the result there, and MigrateTree
 * rebuilds a root object from it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrideZa.SharedSettings.Converters;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings.Services
{
    /// <summary>
    /// Walks the current root's properties and takes, from the old tree, the entry of the same
    /// name (in any letter case) at the same place. The keys come from the key builder, so values
    /// that now lie under a key prefix are found by their property path.
    /// </summary>
    public class MigrationService<TRoot> : IMigrationService<TRoot>
        where TRoot : IRoot, new()
    {
        private readonly IKeyBuilder keyBuilder;
        private readonly IValuesToObjectTreeConverter valuesToObjectTreeConverter;
        /// <summary>
        /// Built, as in JsonSerializerService, from the converters provider's settings, so old
        /// values are read with the same converters as current ones.
        /// </summary>
        private readonly JsonSerializer serializer;

        public MigrationService(IConvertersProvider convertersProvider, IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
        {
            if (convertersProvider == null)
            {
                throw new ArgumentNullException(nameof(convertersProvider));
            }

            this.keyBuilder = keyBuilder ?? throw new ArgumentNullException(nameof(keyBuilder));
            this.valuesToObjectTreeConverter = valuesToObjectTreeConverter ?? throw new ArgumentNullException(nameof(valuesToObjectTreeConverter));
            serializer = JsonSerializer.Create(convertersProvider.CreateSerializerSettings());
        }

        public IDictionary<Key, object> Migrate(string oldSettingsTreeJson)
        {
            // Null, empty or whitespace text throws instead of giving an empty result.
            if (string.IsNullOrWhiteSpace(oldSettingsTreeJson))
            {
                throw new ArgumentException("There is no settings tree to migrate.", nameof(oldSettingsTreeJson));
            }

            // A top-level array or scalar parses but is refused; malformed text makes JToken.Parse
            // throw before this check.
            if (!(JToken.Parse(oldSettingsTreeJson) is JObject oldRoot))
            {
                throw new FormatException("An old settings tree must be a JSON object.");
            }

            var values = new Dictionary<Key, object>();
            Walk(typeof(TRoot), Key.Root, oldRoot, values);
            return values;
        }

        public IDictionary<Key, object> Migrate(string oldSettingsTreeJson, IProvider target)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            // If parsing throws, nothing is written; an old tree with no matching property still
            // leads to a Write with an empty dictionary.
            var values = Migrate(oldSettingsTreeJson);
            target.Write(values);
            return values;
        }

        public TRoot MigrateTree(string oldSettingsTreeJson)
        {
            var values = Migrate(oldSettingsTreeJson);
            // ToObjectTree gets a copy of the values; when it returns null, a new TRoot with its
            // constructor defaults is returned.
            return (TRoot)(valuesToObjectTreeConverter.ToObjectTree(typeof(TRoot), Key.Root, new Dictionary<Key, object>(values)) ?? new TRoot());
        }

        private void Walk(Type sectionType, Key sectionKey, JObject oldSection, IDictionary<Key, object> values)
        {
            foreach (var property in keyBuilder.GetProperties(sectionType))
            {
                // Matching ignores letter case, so an old entry "enableAntialiasing" fills a
                // property named EnableAntialiasing.
                var token = oldSection.GetValue(property.Name, StringComparison.OrdinalIgnoreCase);
                if (token == null)
                {
                    // A property missing from the old tree adds no key, so its value comes from
                    // the lower provider layers.
                    continue;
                }

                var key = keyBuilder.GetKey(sectionKey, property);
                // A value property is converted whole; any other property is a section and is
                // walked only when its old token is an object, so an old scalar standing where a
                // section now is gets dropped.
                if (keyBuilder.IsValue(property.PropertyType))
                {
                    if (TryConvert(token, property.PropertyType, out object value))
                    {
                        values[key] = value;
                    }
                }
                else if (token is JObject oldChild)
                {
                    Walk(property.PropertyType, key, oldChild, values);
                }
            }
        }

        private bool TryConvert(JToken token, Type type, out object value)
        {
            // Only the listed exception kinds mean a value is skipped; any other exception from
            // ToObject still propagates out of Migrate.
            try
            {
                value = token.ToObject(type, serializer);
                return true;
            }
            catch (Exception exception) when (exception is JsonException || exception is ArgumentException || exception is FormatException || exception is InvalidCastException || exception is OverflowException)
            {
                // An enum member that was dropped, or a value whose type changed: the lower layers
                // give it instead.
                value = null;
                return false;
            }
        }
    }
}
