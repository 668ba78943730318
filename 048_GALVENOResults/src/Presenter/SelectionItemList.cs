using System.Collections.Generic;
using CI.DataModel;

namespace GALVENO.Results.Presenter
{
	/// <summary>The items of the model selected for the result presentation, each once, in the order selected.</summary>
	public class SelectionItemList
	{
		private readonly List<IModelItem> items = new List<IModelItem>();

		public IReadOnlyList<IModelItem> Items => items;

		/// <summary>Selects an item, as a pick in the user interface does; an item already selected stays once.</summary>
		public void AddItemToSelectionUI(IModelItem item)
		{
			if (!items.Contains(item))
			{
				items.Add(item);
			}
		}

		public bool IsSelected(IModelItem item) => items.Contains(item);
	}
}
