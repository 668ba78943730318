/*
 * Holds a unit symbol and a decimal count as one immutable value, compared ordinally field by
 * field.
 */
using System;

namespace PrideZa.SharedSettings.Models
{
    /// <summary>
    /// How one quantity is shown: the unit's symbol and the number of decimals. Stored as one
    /// value (see <see cref="Converters.UnitSettingItemConverter"/>).
    /// </summary>
    public readonly struct UnitSettingItem : IEquatable<UnitSettingItem>
    {
        public UnitSettingItem(string unit, int decimals)
        {
            // Zero decimals is allowed; only negative counts throw.
            if (decimals < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(decimals), decimals, "The number of decimals can't be negative.");
            }

            // A null unit becomes empty. default(UnitSettingItem) skips this constructor and keeps
            // a null Unit, which the ordinal string.Equals still compares.
            Unit = unit ?? string.Empty;
            Decimals = decimals;
        }

        public string Unit { get; }

        public int Decimals { get; }

        public bool Equals(UnitSettingItem other) => string.Equals(Unit, other.Unit, StringComparison.Ordinal) && Decimals == other.Decimals;

        public override bool Equals(object obj) => obj is UnitSettingItem other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Unit, Decimals);

        /// <summary>
        /// The metric length default gives "mm|1".
        /// </summary>
        public override string ToString() => Unit + "|" + Decimals;

        public static bool operator ==(UnitSettingItem left, UnitSettingItem right) => left.Equals(right);

        public static bool operator !=(UnitSettingItem left, UnitSettingItem right) => !left.Equals(right);
    }
}
