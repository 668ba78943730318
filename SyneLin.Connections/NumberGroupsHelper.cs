using System.Collections.Generic;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections
{
	/// <summary>
	/// Reads the fastener layouts kept as <see cref="NumberGroups"/>.
	/// </summary>
	public static class NumberGroupsHelper
	{
		/// <summary>
		/// The positions laid out by the groups: every value is a spacing from the previous position, repeated
		/// its count times, starting at 0 and running on through the groups in their order. For example
		/// [(50, 2)], [(100, 1)] gives 50, 100 and 200. Null or empty groups give no positions.
		/// </summary>
		public static List<double> ConvertToDoubles(NumberGroups numberGroups)
		{
			var positions = new List<double>();
			if (numberGroups == null)
			{
				return positions;
			}

			double position = 0.0;
			foreach (List<ValueCount> group in numberGroups)
			{
				if (group == null)
				{
					continue;
				}

				foreach (ValueCount valueCount in group)
				{
					for (int i = 0; i < valueCount.Count; i++)
					{
						position += valueCount.Value;
						positions.Add(position);
					}
				}
			}

			return positions;
		}

		/// <summary>
		/// Offsets from the values of the groups (each value taken its count times, not summed), in the order of
		/// <see cref="Offset.FromValues"/>: left, right, top, bottom.
		/// </summary>
		public static Offset ConvertToOffset(NumberGroups numberGroups)
		{
			var values = new List<double>();
			if (numberGroups != null)
			{
				foreach (List<ValueCount> group in numberGroups)
				{
					if (group == null)
					{
						continue;
					}

					foreach (ValueCount valueCount in group)
					{
						for (int i = 0; i < valueCount.Count; i++)
						{
							values.Add(valueCount.Value);
						}
					}
				}
			}

			return Offset.FromValues(values);
		}
	}
}
