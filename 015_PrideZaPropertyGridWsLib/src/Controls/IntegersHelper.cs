/*
 * Parses a space-separated list of integers, with optional hyphen ranges, into Integers, and
 * formats Integers back as a space-joined string. Each range expands into every value it covers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CI.Common;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public static class IntegersHelper
	{

		public static Integers FromString(string value)
		{
			Integers result;
			value = value.Trim();

			// Ranges are parsed only when the whole string contains a hyphen; otherwise each token
			// is parsed as one int.
			if (value.Contains('-'))
			{
				string[] parts = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				var ranges = new List<Interval>(parts.Length);

				for (int i = 0; i < parts.Length; i++)
				{
					int hyphenPosition = parts[i].IndexOf('-');

					if (hyphenPosition >= 0)
					{
						int min = 0;
						int max = int.Parse(parts[i].Substring(hyphenPosition + 1));
						// A token that starts with a hyphen uses 0 as the lower bound, so "-4"
						// gives 0..4; "2-4 7" yields 2, 3, 4, 7.
						if (hyphenPosition > 0)
							min = int.Parse(parts[i].Substring(0, hyphenPosition));

						ranges.Add(new Interval(min, max));
					}
					else
					{
						int range = int.Parse(parts[i]);
						ranges.Add(new Interval(range, range));
					}

				}

				result = new Integers(ranges.SelectMany(i => i.ToArray()));
			}
			else
			{

				result = new Integers(value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).
					Select(s => int.Parse(s)));
			}

			return result;
		}

		public static string ToMyString(this Integers integers)
		{
			return String.Join(" ", integers.Select(v => v));
		}

		private class Interval
		{
			public int From { get; }
			public int To { get; }

			public Interval(int from, int to)
			{
				// Reversed bounds are swapped, so "5-2" covers 2..5.
				if (from > to)
				{
					From = to;
					To = from;
				}
				else
				{
					From = from;
					To = to;
				}
			}

			public IEnumerable<int> ToArray()
			{
				// Both ends are included, so 2..4 gives a count of 3.
				int count = To - From + 1;
				return Enumerable.Range(From, count);
			}
		}
	}
}
