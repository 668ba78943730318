/*
 * Maps between the object tree of a settings section and the flat dictionary from Key to value
 * that the providers store. ToObjectTree walks the type through the key builder: it recurses into
 * each non-value property and reads each leaf from the dictionary. ToValues walks an object the
 * same way and writes every leaf under its key. Reading narrows the keys in scope at each level,
 * so a nested section can cheaply tell whether anything is stored beneath it. Coerce brings each
 * stored leaf to its property type and fails with InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Converters
{
    /// <summary>
    /// Builds sections with their parameterless constructors and fills the properties the key
    /// builder names; values are brought to the property's type where a provider kept them in
    /// another form (a JSON token, a number of another width, an enum's name).
    /// </summary>
    public class ValuesToObjectTreeConverter : IValuesToObjectTreeConverter
    {
        private readonly IKeyBuilder keyBuilder;

        public ValuesToObjectTreeConverter(IKeyBuilder keyBuilder)
        {
            this.keyBuilder = keyBuilder ?? throw new ArgumentNullException(nameof(keyBuilder));
        }

        public object ToObjectTree(Type type, Key key, IReadOnlyDictionary<Key, object> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            // A null key stands for the root. The key list made here is the scope that each level
            // of the recursion narrows.
            return Build(type, key ?? Key.Root, values, values.Keys.ToList());
        }

        public IDictionary<Key, object> ToValues(Type type, Key key, object tree)
        {
            var values = new Dictionary<Key, object>();
            Flatten(type, key ?? Key.Root, tree, values);
            return values;
        }

        private object Build(Type type, Key key, IReadOnlyDictionary<Key, object> values, List<Key> keysInScope)
        {
            if (keyBuilder.IsValue(type))
            {
                // A missing leaf reaches this branch only when the requested type is itself a
                // value, because leaves missing inside a section are skipped further down.
                return values.TryGetValue(key, out var value) ? Coerce(value, type, key) : DefaultOf(type);
            }

            // A section nothing is stored under is missing, unless it has no settings at all.
            var keysBelow = keysInScope.Where(key.Contains).ToList();
            if (keysBelow.Count == 0 && keyBuilder.GetProperties(type).Count > 0)
            {
                return null;
            }

            object section = Activator.CreateInstance(type);
            foreach (var property in keyBuilder.GetProperties(type))
            {
                var propertyKey = keyBuilder.GetKey(key, property);
                bool isValue = keyBuilder.IsValue(property.PropertyType);
                if (isValue && !values.ContainsKey(propertyKey))
                {
                    // What the providers don't hold keeps the value the constructor gave it.
                    continue;
                }

                // A nested section searches only keysBelow, so each deeper level scans fewer keys.
                object propertyValue = Build(property.PropertyType, propertyKey, values, keysBelow);
                // A null returned for a missing nested section leaves the constructor's value in
                // place. A leaf is always assigned, even when the stored value is null.
                if (propertyValue != null || isValue)
                {
                    property.SetValue(section, propertyValue);
                }
            }

            return section;
        }

        private void Flatten(Type type, Key key, object tree, IDictionary<Key, object> values)
        {
            if (keyBuilder.IsValue(type))
            {
                values[key] = tree;
                return;
            }

            // A null section writes none of its leaves. When read back, it comes out null unless
            // its type has no properties.
            if (tree == null)
            {
                return;
            }

            foreach (var property in keyBuilder.GetProperties(type))
            {
                Flatten(property.PropertyType, keyBuilder.GetKey(key, property), property.GetValue(tree), values);
            }
        }

        private static object DefaultOf(Type type)
        {
            // For a nullable type such as int?, this gives null, because a boxed empty Nullable is
            // null.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        private static object Coerce(object value, Type type, Key key)
        {
            if (value == null)
            {
                return DefaultOf(type);
            }

            if (type.IsInstanceOfType(value))
            {
                // A value already of the right type passes through unchanged. This includes an int
                // for an int? property, since a boxed int? is a boxed int.
                return value;
            }

            var target = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (value is JToken token)
                {
                    return token.ToObject(type);
                }

                if (target.IsEnum)
                {
                    // An enum is read either by name, ignoring case, or by number. For example, a
                    // stored long 2 is first changed to the enum's underlying type and then to the
                    // member whose value is 2.
                    return value is string name
                        ? Enum.Parse(target, name, true)
                        : Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target), CultureInfo.InvariantCulture));
                }

                // Other primitives are converted between types; for example, a double 3.0 becomes
                // the int 3. An out-of-range value raises OverflowException, which is rewrapped
                // below.
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                {
                    return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is ArgumentException || exception is OverflowException || exception is Newtonsoft.Json.JsonException)
            {
                throw new InvalidCastException($"The setting '{key}' holds {value} ({value.GetType().Name}), which is no {type.Name}.", exception);
            }

            // This is reached when no conversion applies, for example a string stored for a
            // property of a class type that is not convertible.
            throw new InvalidCastException($"The setting '{key}' holds {value} ({value.GetType().Name}), which is no {type.Name}.");
        }
    }
}
