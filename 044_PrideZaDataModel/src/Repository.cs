/*
 * Serves the repository by reading from and writing to one storage chosen on each call: the
 * current transaction's storage when a transaction is active on this flow, otherwise the root
 * storage. Writes need an active transaction and throw without one, while reads work either way.
 * Each read builds a new StorageAccessor over the chosen storage and attaches every returned
 * entity to it.
 */
using PrideZa.DataModel.Internal;

namespace PrideZa.DataModel;

internal class Repository : IRepository
{
	private readonly Storage _rootStorage;

	private readonly ITransactionManagerSource _transactionManagerSource;

	private Transaction? CurrentTransaction => _transactionManagerSource.TransactionManager.Current;

	public Repository(Storage rootStorage, ITransactionManagerSource transactionManagerSource)
	{
		_rootStorage = rootStorage;
		_transactionManagerSource = transactionManagerSource;
	}

	/// <summary>
	/// The deepUpdateExisting flag is handed unchanged to the transaction's Set.
	/// </summary>
	public void Update<T>(T entity, bool deepUpdateExisting = true) where T : Entity
		=> GetTransactionOrThrow().Set(entity, deepUpdateExisting);

	public void UpdateRange<T>(IEnumerable<T> entities, bool deepUpdateExisting = true) where T : Entity
	{
		// The transaction is looked up once before the loop, so a missing transaction throws even
		// for an empty sequence.
		var transaction = GetTransactionOrThrow();
		foreach (var entity in entities)
			transaction.Set(entity, deepUpdateExisting);
	}

	public bool Remove(Guid id) => GetTransactionOrThrow().Remove(id);

	public bool RemoveRange(IEnumerable<Guid> ids) => GetTransactionOrThrow().Remove(ids);

	public IEnumerable<T> GetAll<T>() where T : Entity
	{
		var storage = GetStorage();
		var accessor = new StorageAccessor(storage);
		// The query is deferred, but the storage and accessor are picked now, so enumerating later
		// still reads the storage that was current at this call.
		return storage.Data
			.Select(x => x.Value)
			.OfType<T>()
			.Select(x => x.Attach(accessor))
			.Cast<T>();
	}

	public IEnumerable<Entity> GetAll()
	{
		var storage = GetStorage();
		var accessor = new StorageAccessor(storage);
		return storage.Data
			.Select(x => x.Value.Attach(accessor));
	}

	public T? GetById<T>(Guid id) where T : Entity
	{
		var storage = GetStorage();
		var accessor = new StorageAccessor(storage);
		// An id that exists with a different type gives null, just as a missing id does.
		if (storage.Data.TryGetValue(id, out var e)
			&& e is T)
		{
			return (T)e.Attach(accessor);
		}

		return null;
	}

	public Entity? GetById(Guid id)
	{
		var storage = GetStorage();
		var accessor = new StorageAccessor(storage);
		if (storage.Data.TryGetValue(id, out var entity))
		{
			return entity.Attach(accessor);
		}

		return null;
	}

	/// <summary>
	/// Each stored entry becomes a relation made from its key and its flags.
	/// </summary>
	public IEnumerable<EntityRelation> GetReferences(Guid id)
		=> GetStorage().References.Get(id).Select(x => new EntityRelation(x.Key, x.Value.Flags));

	public IEnumerable<EntityRelation> GetReferencedBy(Guid id)
		=> GetStorage().ReferencedBy.Get(id).Select(x => new EntityRelation(x.Key, x.Value.Flags));

	private Transaction GetTransactionOrThrow()
	{
		var transaction = CurrentTransaction;
		if (transaction is null)
			ThrowHelpers.ThrowNotInTransaction();
		return transaction;
	}

	/// <summary>
	/// A transaction's storage takes priority; the root is the fallback when no transaction is
	/// current.
	/// </summary>
	private Storage GetStorage() => CurrentTransaction?.Storage ?? _rootStorage;
}
