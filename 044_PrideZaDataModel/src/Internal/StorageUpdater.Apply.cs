using System.Collections.Immutable;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Internal.Collections;

namespace PrideZa.DataModel.Internal
{
	/// <summary>
	/// Writing entities into the storage and taking them out of it.
	/// </summary>
	internal readonly partial struct StorageUpdater
	{
		/// <summary>
		/// The entities being set further up the current call, so a cycle of entities holding each
		/// other ends at the first one met again.
		/// </summary>
		private readonly HashSet<Guid> _settingNow = new();

		/// <summary>
		/// Sets <paramref name="entity"/> as the caller asked for it, whether or not it is unchanged.
		/// </summary>
		private bool SetInternal(Entity entity, bool deepUpdateExisting, bool asked)
		{
			return SetEntity(entity, entity.Descriptor, deepUpdateExisting, asked);
		}

		/// <summary>
		/// Sets an entity reached through another entity's reference or collection.
		/// </summary>
		private bool SetInternal(Entity entity, EntityDescriptor descriptor, bool deepUpdateExisting)
		{
			return SetEntity(entity, descriptor, deepUpdateExisting, asked: false);
		}

		/// <summary>
		/// Adds the entity or updates the stored one, with the entities it holds, and stores it in its
		/// stored form.
		/// </summary>
		/// <param name="asked">
		/// Whether the caller asked for this entity. An unchanged copy read from the storage that is
		/// only reached through another entity is not written back, as the storage may by now hold a
		/// later version of it.
		/// </param>
		/// <returns>Whether any entity changed.</returns>
		private bool SetEntity(Entity entity, EntityDescriptor descriptor, bool deepUpdateExisting, bool asked)
		{
			if (entity.Id == Guid.Empty)
				ThrowNoId();

			bool exists = Data.TryGetValue(entity.Id, out Entity? existing);
			if (exists && existing!.GetType() != entity.GetType())
				ThrowTypeMismatch();

			if (exists && (ReferenceEquals(existing, entity) || (!asked && !entity.IsDirty)))
				return false;

			if (!_settingNow.Add(entity.Id))
				return false;

			try
			{
				if (exists)
				{
					bool changed = UpdateExisting(entity, existing!, descriptor, deepUpdateExisting);
					if (changed)
						Data.Set(entity.Id, ToStored(entity, existing));

					return changed;
				}

				AddNew(entity, descriptor, deepUpdateExisting);
				Data.Set(entity.Id, ToStored(entity, null));
				return true;
			}
			finally
			{
				_settingNow.Remove(entity.Id);
			}
		}

		/// <summary>
		/// The entity as the storage keeps it. A collection whose stored form the stored entity
		/// already holds, or one with the same entries, keeps the stored instance.
		/// </summary>
		private static Entity ToStored(Entity entity, Entity? existing)
		{
			return entity.ToStored((index, collection) =>
			{
				if (collection is null)
					return null;

				IEntityCollectionInternal? stored = existing?.GetCollection(index);
				if (stored is not null && (collection.IsStoredAs(stored) || collection.ContentEquals(stored)))
					return stored;

				return collection.Attach(null);
			});
		}

		/// <summary>
		/// Refuses the removal when an entity outside it still refers to a removed one through
		/// anything but a loose relation.
		/// </summary>
		private void Validate(HashSet<Guid> toRemove)
		{
			foreach (Guid id in toRemove)
			{
				foreach ((Guid sourceId, RelationData relation) in ReferencedBy.Get(id))
				{
					if (toRemove.Contains(sourceId) || WaivesRemovalBlock(relation.Flags))
						continue;

					if (!Data.TryGetValue(id, out Entity? removed) || !Data.TryGetValue(sourceId, out Entity? dependent))
						continue;

					ThrowHelpers.ThrowEntityReferenced(
						id,
						removed.GetType(),
						sourceId,
						dependent.GetType(),
						PropertyName(dependent.GetType(), relation.Position),
						DescribeAggregateChain(id),
						DescribeAggregateChain(sourceId));
				}
			}
		}

		/// <summary>
		/// Takes the entities out of the storage and its index. Entities outside the removal that
		/// refer to them loosely drop those references; what such a drop releases is removed too.
		/// </summary>
		/// <returns>Whether anything was removed.</returns>
		private bool ApplyRemove(HashSet<Guid> toRemove)
		{
			if (toRemove.Count == 0)
				return false;

			HashSet<Guid>? displaced = null;

			foreach (Guid id in toRemove)
			{
				// The referrals are an immutable snapshot, so the index can change while they are
				// walked.
				foreach ((Guid referrerId, _) in ReferencedBy.Get(id))
				{
					if (toRemove.Contains(referrerId) || !Data.TryGetValue(referrerId, out Entity? referrer))
						continue;

					Entity dropped = referrer.NullLooseReference(id, out _);
					ReleaseDroppedReferences(referrer, dropped, ref displaced);
					Data.Set(referrerId, dropped);
				}
			}

			foreach (Guid id in toRemove)
			{
				foreach ((Guid targetId, _) in References.Get(id))
					ReferencedBy.Remove(targetId, id);

				// Whatever still names the entity from outside goes with it, so no edge is left
				// pointing at nothing.
				foreach ((Guid referrerId, _) in ReferencedBy.Get(id))
					References.Remove(referrerId, id);

				References.Remove(id);
				ReferencedBy.Remove(id);
				Data.Remove(in id);
			}

			if (displaced is not null)
			{
				displaced.ExceptWith(toRemove);
				if (displaced.Count > 0)
					Remove(displaced);
			}

			return true;
		}

		/// <summary>
		/// The entities outside the removal that refer into it and would be left without any holder
		/// by it, each with the aggregate subtree below it.
		/// </summary>
		/// <param name="keptAlive">Entities found to be held from outside; they are not offered again.</param>
		/// <param name="releaser">The entity whose update released the removal.</param>
		/// <param name="stillHeld">What the releaser still refers to after its update.</param>
		private Dictionary<Guid, HashSet<Guid>> FindUnownedDependents(
			HashSet<Guid> toRemove,
			HashSet<Guid> keptAlive,
			Entity releaser,
			HashSet<Guid> stillHeld)
		{
			Dictionary<Guid, HashSet<Guid>> dependents = new();
			foreach (Guid removedId in toRemove)
			{
				foreach ((Guid holderId, RelationData relation) in ReferencedBy.Get(removedId))
				{
					if (WaivesRemovalBlock(relation.Flags)
						|| toRemove.Contains(holderId)
						|| keptAlive.Contains(holderId)
						|| dependents.ContainsKey(holderId)
						|| !LosesEveryHolder(holderId, toRemove, releaser, stillHeld))
					{
						continue;
					}

					HashSet<Guid> subtree = new();
					CollectRemoveCandidates(holderId, subtree);
					dependents[holderId] = subtree;
				}
			}

			return dependents;
		}

		/// <summary>
		/// Whether the entity is held, through anything but loose relations, and only by entities of the
		/// removal or by the releaser through a relation the update dropped. An entity nothing holds is
		/// not taken for a dependent.
		/// </summary>
		private bool LosesEveryHolder(Guid id, HashSet<Guid> toRemove, Entity releaser, HashSet<Guid> stillHeld)
		{
			bool held = false;
			foreach ((Guid sourceId, RelationData relation) in ReferencedBy.Get(id))
			{
				if (WaivesRemovalBlock(relation.Flags))
					continue;

				held = true;
				if (toRemove.Contains(sourceId) || (sourceId == releaser.Id && !stillHeld.Contains(id)))
					continue;

				return false;
			}

			return held;
		}
	}
}
