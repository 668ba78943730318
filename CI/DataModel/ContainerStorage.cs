using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CI.DataModel
{
	/// <summary>
	/// Holds the items of a structural model. Each item is added through the container of one type
	/// and is then seen by the container of every type it is assignable to; ids are unique among the
	/// items a container sees.
	/// </summary>
	public class ContainerStorage : IContainerStorage
	{
		private readonly List<Entry> entries = new List<Entry>();
		private readonly Dictionary<Type, Guid> containerIds = new Dictionary<Type, Guid>();
		private readonly Stack<TransactionType> transactions = new Stack<TransactionType>();
		private readonly List<IModelItem> changed = new List<IModelItem>();

		/// <summary>
		/// Whether several clients share the storages of one process. Storages then raise their
		/// change events for every client that listens; the storage itself works the same.
		/// </summary>
		public static bool MultiClientSupport { get; set; }

		/// <inheritdoc/>
		public IDictionary<string, IModelItem> NamedInstanceMap { get; } = new Dictionary<string, IModelItem>();

		/// <summary>Whether a write transaction is open.</summary>
		public bool IsInWriteTransaction => transactions.Contains(TransactionType.Write);

		/// <inheritdoc/>
		public event EventHandler<ModelItemsChangedEventArgs> ItemsChanged;

		/// <inheritdoc/>
		public IContainer<T> GetContainer<T>()
			where T : class
			=> new Container<T>(this);

		/// <inheritdoc/>
		public bool TryGetContainer<T>(out IContainer<T> container)
			where T : class
		{
			if (containerIds.ContainsKey(typeof(T)) || entries.Any(e => e.Item is T))
			{
				container = new Container<T>(this);
				return true;
			}

			container = null;
			return false;
		}

		/// <inheritdoc/>
		public void BeginTransaction(TransactionType type)
		{
			// A write transaction can't open inside a read-only one.
			if (type == TransactionType.Write && transactions.Count > 0 && !IsInWriteTransaction)
			{
				throw new InvalidOperationException("A write transaction cannot be opened inside a read transaction.");
			}

			transactions.Push(type);
		}

		/// <inheritdoc/>
		public void EndTransaction()
		{
			if (transactions.Count == 0)
			{
				throw new InvalidOperationException("No transaction is open.");
			}

			transactions.Pop();
			if (transactions.Count == 0 && changed.Count > 0)
			{
				var items = changed.ToList();
				changed.Clear();
				RaiseChanged(items);
			}
		}

		internal void RecordChange(IModelItem item)
		{
			EnsureWritable(item);

			if (transactions.Count == 0)
			{
				// Outside any transaction a change is its own transaction.
				RaiseChanged(new[] { item });
			}
			else if (!changed.Contains(item))
			{
				changed.Add(item);
			}
		}

		private void EnsureWritable(object item)
		{
			if (transactions.Count > 0 && !IsInWriteTransaction)
			{
				throw new InvalidOperationException($"{item.GetType().Name} {IdOf(item)} cannot change in a read transaction.");
			}
		}

		internal void RaiseChanged(IReadOnlyList<IModelItem> items)
		{
			ItemsChanged?.Invoke(this, new ModelItemsChangedEventArgs(items));
		}

		private Guid ContainerId(Type type)
		{
			if (!containerIds.TryGetValue(type, out Guid id))
			{
				id = Guid.NewGuid();
				containerIds.Add(type, id);
			}

			return id;
		}

		private IEnumerable<T> ItemsOf<T>()
			where T : class
			=> entries.Select(e => e.Item).OfType<T>();

		private static int IdOf(object item) => item is IModelItem modelItem ? modelItem.Id : 0;

		private void Add<T>(T item)
			where T : class
		{
			if (item == null)
			{
				throw new ArgumentNullException(nameof(item));
			}

			if (entries.Any(e => ReferenceEquals(e.Item, item)))
			{
				throw new InvalidOperationException($"{item.GetType().Name} {IdOf(item)} is already held in the storage.");
			}

			EnsureWritable(item);

			if (item is IModelItem modelItem)
			{
				var used = ItemsOf<T>().Select(IdOf).ToList();
				if (modelItem.Id <= 0 || used.Contains(modelItem.Id))
				{
					modelItem.Id = used.Count == 0 ? 1 : Math.Max(used.Max(), 0) + 1;
				}
			}

			entries.Add(new Entry(item, typeof(T)));
			if (item is ModelItem own)
			{
				own.Attach(this, ContainerId(typeof(T)));
			}
			else
			{
				ContainerId(typeof(T));
			}

			if (item is IModelItem added)
			{
				RecordChange(added);
			}
		}

		private bool Remove(object item)
		{
			int index = entries.FindIndex(e => ReferenceEquals(e.Item, item));
			if (index < 0)
			{
				return false;
			}

			EnsureWritable(item);

			if (item is IModelItem removed)
			{
				RecordChange(removed);
			}

			entries.RemoveAt(index);
			(item as ModelItem)?.Detach();
			return true;
		}

		private sealed class Entry
		{
			public Entry(object item, Type containerType)
			{
				Item = item;
				ContainerType = containerType;
			}

			public object Item { get; }

			public Type ContainerType { get; }
		}

		/// <summary>
		/// A live view of the storage: it reads the storage's items on each call.
		/// </summary>
		private sealed class Container<T> : IContainer<T>
			where T : class
		{
			private readonly ContainerStorage storage;

			public Container(ContainerStorage storage)
			{
				this.storage = storage;
			}

			public int Count => storage.ItemsOf<T>().Count();

			public IDictionary<int, T> GetElements()
			{
				var result = new SortedDictionary<int, T>();
				foreach (T item in storage.ItemsOf<T>())
				{
					// Items that are no IModelItem have no id of their own; they are keyed by position.
					int key = item is IModelItem m ? m.Id : result.Count == 0 ? 1 : result.Keys.Max() + 1;
					result[key] = item;
				}

				return result;
			}

			public bool TryGetValue(int id, out T item)
			{
				item = storage.ItemsOf<T>().FirstOrDefault(i => IdOf(i) == id);
				return item != null;
			}

			public bool Contains(T item) => item != null && storage.ItemsOf<T>().Any(i => ReferenceEquals(i, item));

			public void Add(T item) => storage.Add(item);

			public bool Remove(T item) => item != null && storage.ItemsOf<T>().Any(i => ReferenceEquals(i, item)) && storage.Remove(item);

			public IEnumerator<T> GetEnumerator() => storage.ItemsOf<T>().OrderBy(IdOf).ToList().GetEnumerator();

			IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		}
	}
}
