using PrideZa.CoreData;
using Redux;
using UndoRedo = PrideZa.UndoRedoOperations.UndoRedo;

namespace PrideZa.Store.States
{
	/// <summary>
	/// Identification of changed item.
	/// </summary>
	public sealed class ChangedItemRecord
	{
		/// <summary>
		/// Initializes a new instance of the ChangedItemRecord class.
		/// </summary>
		/// <param name="itemType">Type of the changed item</param>
		/// <param name="itemId">Unique identifier of the changed item</param>
		/// <param name="changeType">Type of the change</param>
		public ChangedItemRecord(SelectedItemType itemType, int itemId, ChangeType changeType)
		{
			// The setters are internal, so outside this assembly the record is read-only after
			// construction.
			ItemType = itemType;
			Id = itemId;
			Change = changeType;
		}
		/// <summary>
		/// The type of the changed item.
		/// </summary>
		public SelectedItemType ItemType { get; internal set; }

		/// <summary>
		/// The unique identifier of the changed item.
		/// </summary>
		public int Id { get; internal set; }

		/// <summary>
		/// The type of the change.
		/// </summary>
		public ChangeType Change { get; internal set; }
	}
}
