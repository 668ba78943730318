using System.Collections.Generic;

namespace PrideZa.Plugin
{
	/// <summary>A group of items exported together, such as the members of one connection.</summary>
	public class BIMItemsGroup
	{
		public int Id { get; set; }

		public RequestedItemsType Type { get; set; }

		public List<BIMItemId> Items { get; set; } = new List<BIMItemId>();
	}
}
