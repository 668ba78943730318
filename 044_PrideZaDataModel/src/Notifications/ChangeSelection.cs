using PrideZa.DataModel.Internal;

namespace PrideZa.DataModel.Notifications;

/// <summary>
/// The subscription criterion as its entity selectors - a change is selected when any of them
/// selects it.
/// </summary>
public sealed class ChangeSelection
{
	private readonly EntitySelector[] _selectors;

	/// <summary>
	/// The selectors about a type alone.
	/// </summary>
	private readonly int[] _typeClauses;

	/// <summary>
	/// The selectors about an entity, by the entity they are about - only a change on such an entity
	/// is asked of them.
	/// </summary>
	private readonly Dictionary<Guid, int[]> _clausesByInstance;

	/// <summary>
	/// The selectors that invert, asked of every change - any related entity can be involved in it.
	/// </summary>
	private readonly int[] _invertingClauses;

	/// <summary>
	/// Whether any of them is of a subtree; if none, the owner chain need not be walked.
	/// </summary>
	private readonly bool _hasSubtree;

	/// <summary>
	/// Whether any of them is of a relation or a subtree, only then could a reported Entity be
	/// wanted by one of them.
	/// </summary>
	private readonly bool _reports;

	/// <summary>
	/// Clauses are kept as indexes into the selectors, so results can be returned per selector.
	/// </summary>
	internal ChangeSelection(EntitySelector[] selectors)
	{
		_selectors = selectors;
		_typeClauses = Enumerable.Range(0, selectors.Length)
			.Where(i => !selectors[i].Instance.HasValue)
			.ToArray();
		_clausesByInstance = Enumerable.Range(0, selectors.Length)
			.Where(i => selectors[i].Instance.HasValue)
			.GroupBy(i => selectors[i].Instance!.Value)
			.ToDictionary(clauses => clauses.Key, clauses => _typeClauses.Concat(clauses).ToArray());
		// An inverting clause is asked of every update, whatever entity it is about.
		_invertingClauses = Enumerable.Range(0, selectors.Length)
			.Where(i => selectors[i].Inverts)
			.ToArray();
		_hasSubtree = selectors.Any(s => s.Subtree);
		_reports = selectors.Any(s => s.Reports);
	}

	/// <summary>
	/// Whether the change - about a newly created, still unsaved Entity, or the deletion of an
	/// Entity already saved - is one of the selectors'.
	/// </summary>
	internal bool Selects(Guid id, Type entityType)
	{
		foreach (int i in ClausesOn(id))
		{
			if (_selectors[i].Matches(id, entityType))
				return true;
		}

		return false;
	}

	/// <summary>
	/// Whether the change to an Entity already saved is one of the selectors', directly or through
	/// an Entity it reports to.
	/// </summary>
	internal bool SelectsUpdate(Guid id, EntityUpdates update, IEntityAccessor accessor)
	{
		foreach (int i in ClausesOn(id))
		{
			if (_selectors[i].MatchesUpdate(id, update))
				return true;
		}

		// Relations and owner chains are walked only when a direct clause fails and some selector
		// reports.
		return _reports && ReportsOf(accessor, id, update).Any();
	}

	/// <summary>
	/// For the clauses wanted, the Entities updated in the change that each of them selects, with
	/// the names of their changed properties.
	/// <para>
	/// An Entity reported through a relation or a subtree, not itself updated or added, is included
	/// with no changed property.
	/// </para>
	/// </summary>
	internal IReadOnlyList<(Entity Entity, string[] PropertiesChanged)>[] UpdatedByClause(
		DataChanges changes, bool[] wanted)
	{
		// Dictionaries are created only for clauses that select something. A later update of the
		// same id replaces the earlier entry.
		var edited = new Dictionary<Guid, (Entity Entity, string[] PropertiesChanged)>[_selectors.Length];
		foreach (var (id, update) in changes.Updated)
		{
			foreach (int i in ClausesOn(id))
			{
				if (!wanted[i] || !_selectors[i].MatchesUpdate(id, update))
				{
					continue;
				}

				(edited[i] ??= [])[id] = (update.Entity, update.PropertiesChanged);
			}
		}

		// the Entities reported through relations and owner chains - asked only where it
		// could be one of a selector's
		if (_reports)
		{
			var accessor = changes.Accessor;
			foreach (var (id, update) in changes.Updated)
			{
				foreach (var (i, owner) in ReportsOf(accessor, id, update))
				{
					if (!wanted[i])
						continue;
					var found = edited[i] ??= [];
					// An owner added in the same change is not reported. An owner already found
					// keeps its changed properties.
					bool added = changes.Added.ContainsKey(owner);

					if (!found.ContainsKey(owner) && !added)
						found[owner] = (accessor.GetById(owner)!, []);
				}
			}
		}

		var result = new IReadOnlyList<(Entity, string[])>[_selectors.Length];
		for (int i = 0; i < result.Length; i++)
		{
			// Unwanted or unmatched clauses get an empty list, never null.
			result[i] = edited[i] is { } found
				? new ReadOnlyArray<(Entity, string[])>(found.Values.ToArray())
				: [];
		}

		return result;
	}

	/// <summary>
	/// The clauses about the Entity - all of it in a change - plus the clauses about its type.
	/// </summary>
	private int[] ClausesOn(Guid id) => _clausesByInstance.TryGetValue(id, out var clauses) ? clauses : _typeClauses;

	/// <summary>
	/// The clauses about the Entities of a relation or a subtree whose conditions are in a change,
	/// with the Entity of each - what is asked over an update once something reports.
	/// </summary>
	private IEnumerable<(int Clause, Guid Entity)> ReportsOf(IEntityAccessor accessor, Guid id,
		EntityUpdates update)
	{
		// Updates that cannot start a report yield nothing, which skips the owner walk.
		if (!EntitySelector.StartsReports(update))
			yield break;

		if (_hasSubtree)
		{
			foreach (var (owner, ownerType) in OwnersAbove(accessor, id))
			{
				foreach (int i in ClausesOn(owner))
				{
					// A clause must be a subtree clause and also match the owner itself.
					if (_selectors[i].Subtree && _selectors[i].Matches(owner, ownerType))
						yield return (i, owner);
				}
			}
		}

		// every inverting clause is asked for the Entities depending on the updated one
		foreach (int i in _invertingClauses)
		{
			foreach (var owner in _selectors[i].DependentsOf(accessor, id))
				yield return (i, owner);
		}
	}

	/// <summary>
	/// The owners of an Entity - its parent and the ones up from it - with their types.
	/// </summary>
	private static IEnumerable<(Guid Entity, Type Type)> OwnersAbove(IEntityAccessor accessor, Guid id)
	{
		// The start id is seeded so ownership cycles stop. If A is owned by B and B by A, asking
		// from A yields only B.
		var passed = new HashSet<Guid> { id };
		for (var found = accessor.GetOwner(id); found.HasValue && passed.Add(found.Value.Item1);
			 found = accessor.GetOwner(found.Value.Item1))
		{
			yield return found.Value;
		}
	}
}
