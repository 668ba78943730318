using System;
using System.Collections.Generic;

namespace CI.DataModel
{
	/// <summary>
	/// Holds the items of a structural model by id, one container per requested item type, and the
	/// transactions that read and change them.
	/// </summary>
	public interface IContainerStorage
	{
		/// <summary>Items registered under a name, for example the default items of a model.</summary>
		IDictionary<string, IModelItem> NamedInstanceMap { get; }

		/// <summary>The container of the items assignable to <typeparamref name="T"/>.</summary>
		IContainer<T> GetContainer<T>()
			where T : class;

		/// <summary>The container of <typeparamref name="T"/>; false when no such item has ever been added.</summary>
		bool TryGetContainer<T>(out IContainer<T> container)
			where T : class;

		/// <summary>Opens a transaction; transactions nest.</summary>
		void BeginTransaction(TransactionType type);

		/// <summary>Closes the innermost open transaction.</summary>
		void EndTransaction();

		/// <summary>Raised for items changed in a write transaction, when its outermost level ends.</summary>
		event EventHandler<ModelItemsChangedEventArgs> ItemsChanged;
	}

	/// <summary>
	/// The items changed in one write transaction.
	/// </summary>
	public class ModelItemsChangedEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for the changed items.</summary>
		public ModelItemsChangedEventArgs(IReadOnlyList<IModelItem> changedItems)
		{
			ChangedItems = changedItems;
		}

		/// <summary>The changed items, each once, in the order of their first change.</summary>
		public IReadOnlyList<IModelItem> ChangedItems { get; }
	}
}
