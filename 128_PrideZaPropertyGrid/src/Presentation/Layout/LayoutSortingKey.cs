/*
 * Orders layout nodes. The Special key sorts before every normal key. Normal keys compare by
 * Primary, then Secondary, then Tertiary, and a missing Primary or Secondary sorts before any
 * value.
 */
using System;

namespace PrideZa.PropertyGrid.Presentation.Layout
{
	public sealed class LayoutSortingKey
	{
		public static readonly LayoutSortingKey Special = new LayoutSortingKey(true);

		public bool IsSpecial { get; }
		public int? Primary { get; }
		public int? Secondary { get; }
		public int Tertiary { get; }

		private LayoutSortingKey(bool isSpecial)
		{
			IsSpecial = isSpecial;
		}

		public LayoutSortingKey(int? primary, int? secondary, int tertiary)
		{
			Primary = primary;
			Secondary = secondary;
			Tertiary = tertiary;
		}

		public int CompareTo(LayoutSortingKey other)
		{
			// Two Special keys fall through to the comparisons below, where all their fields are
			// defaults and compare equal.
			if (IsSpecial && !other.IsSpecial)
				return -1;

			if (!IsSpecial && other.IsSpecial)
				return 1;

			int comparison = CompareNullable(Primary, other.Primary);
			if (comparison != 0)
				return comparison;

			comparison = CompareNullable(Secondary, other.Secondary);
			if (comparison != 0)
				return comparison;

			return Tertiary.CompareTo(other.Tertiary);
		}

		private static int CompareNullable(int? a, int? b)
		{
			// Example: null vs 3 gives -1, 3 vs null gives 1, and null vs null gives 0.
			if (!a.HasValue)
			{
				if (!b.HasValue)
					return 0;
				return -1;
			}

			if (!b.HasValue)
				return 1;

			return a.Value.CompareTo(b.Value);
		}
	}
}
