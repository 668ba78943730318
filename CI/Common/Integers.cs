using System.Collections.Generic;

namespace CI.Common
{
	/// <summary>
	/// A list of whole numbers, such as counts per ring of a bolt grid or indexes of plate edges.
	/// </summary>
	public class Integers : List<int>
	{
		/// <summary>An empty list.</summary>
		public Integers()
		{
		}

		/// <summary>A list of the given numbers.</summary>
		public Integers(IEnumerable<int> values)
			: base(values)
		{
		}

		/// <summary>A list of the given numbers.</summary>
		public Integers(params int[] values)
			: base(values)
		{
		}
	}
}
