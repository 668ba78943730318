using System;

namespace PrideZa.SharedSettings.Models
{
    /// <summary>
    /// A settings key with the type of the value stored under it, so a provider that keeps values
    /// as text (JSON) can hand them back typed. Ordered by key.
    /// </summary>
    public sealed class KeyWithType : IEquatable<KeyWithType>, IComparable<KeyWithType>
    {
        public KeyWithType(Key key, Type type)
        {
            Key = key ?? throw new ArgumentNullException(nameof(key));
            Type = type ?? throw new ArgumentNullException(nameof(type));
        }

        public Key Key { get; }

        public Type Type { get; }

        public bool Equals(KeyWithType other) => other != null && Key.Equals(other.Key) && Type == other.Type;

        public override bool Equals(object obj) => obj is KeyWithType other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Key, Type);

        public int CompareTo(KeyWithType other)
        {
            if (other == null)
            {
                return 1;
            }

            int byKey = Key.CompareTo(other.Key);
            return byKey != 0 ? byKey : string.CompareOrdinal(Type.FullName, other.Type.FullName);
        }

        public override string ToString() => Key + " (" + Type.Name + ")";
    }
}
