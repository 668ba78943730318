using System;

namespace PrideZa.SharedSettings.Models
{
    /// <summary>
    /// The name under which a provider stores one settings value: the dotted path of property
    /// names from the root down to the value, with the prefixes that
    /// <see cref="Attributes.KeyPrefixAttribute"/> adds. The root itself has the empty key.
    /// </summary>
    public sealed class Key : IEquatable<Key>, IComparable<Key>, IComparable
    {
        public const char Separator = '.';

        public static readonly Key Root = new Key(string.Empty);

        public Key(string value)
        {
            Value = value ?? string.Empty;
        }

        public string Value { get; }

        public bool IsRoot => Value.Length == 0;

        /// <summary>The key one level below this one.</summary>
        public Key Append(string segment)
        {
            return IsRoot ? new Key(segment) : new Key(Value + Separator + segment);
        }

        /// <summary>True when <paramref name="other"/> is this key or lies below it.</summary>
        public bool Contains(Key other)
        {
            if (other == null)
            {
                return false;
            }

            if (IsRoot)
            {
                return true;
            }

            return other.Value.Length == Value.Length
                ? string.Equals(other.Value, Value, StringComparison.Ordinal)
                : other.Value.Length > Value.Length
                    && other.Value[Value.Length] == Separator
                    && other.Value.StartsWith(Value, StringComparison.Ordinal);
        }

        public bool Equals(Key other) => other != null && string.Equals(Value, other.Value, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is Key key && Equals(key);

        public override int GetHashCode() => StringComparer.Ordinal.GetHashCode(Value);

        public int CompareTo(Key other) => other == null ? 1 : string.CompareOrdinal(Value, other.Value);

        int IComparable.CompareTo(object obj) => CompareTo(obj as Key);

        public override string ToString() => Value;

        public static bool operator ==(Key left, Key right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(Key left, Key right) => !(left == right);
    }
}
