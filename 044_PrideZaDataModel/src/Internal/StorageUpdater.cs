using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Text;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Internal.Collections;

namespace PrideZa.DataModel.Internal
{
	/// <summary>
	/// Stateless operations for modifying storages.
	/// </summary>
	internal readonly partial struct StorageUpdater
	{
		private readonly Storage _storage;
		/// <summary>
		/// The struct holds only the storage, so copies of the updater act on the same data and
		/// indexes.
		/// </summary>
		private CopyOnWriteDictionary<Guid, Entity> Data => _storage.Data;
		private Index<Guid, Guid, RelationData> ReferencedBy => _storage.ReferencedBy;
		private Index<Guid, Guid, RelationData> References => _storage.References;

		internal StorageUpdater(Storage storage)
		{
			_storage = storage;
		}

		/// <summary>
		/// Extends the removal set with the <see cref="RelationFlags.Aggregate"/> dependents that are no
		/// longer held by anything outside the removal.
		/// </summary>
		/// <param name="toRemove">
		/// The entities to remove. Grows by the dependents that it decides to remove.
		/// </param>
		/// <param name="releaser">The entity whose update just released the dependents.</param>
		/// <param name="heldNow">The entities the update still references.</param>
		/// <remarks>
		/// Dependents held from outside are kept alive and the search repeats without them, until no
		/// remaining dependent subtree is held from outside.
		/// </remarks>
		private void ReleaseUnownedDependents(HashSet<Guid> toRemove, Entity releaser, IEnumerable<Guid> heldNow)
		{
			// grows as dependents are kept alive
			HashSet<Guid> keptAlive = new();

			// what is still referenced after the update
			HashSet<Guid> stillHeld = new(heldNow);

			while (true)
			{
				// the dependent entities none of whose referrals would survive the removal
				Dictionary<Guid, HashSet<Guid>> dependents = FindUnownedDependents(toRemove, keptAlive, releaser, stillHeld);
				if (dependents.Count == 0)
					break;

				// the removal set widened by all dependent subtrees
				HashSet<Guid> widened = new(toRemove);
				foreach (HashSet<Guid> subtree in dependents.Values)
					widened.UnionWith(subtree);

				// the subtrees held from outside must stay as they are
				List<Guid> heldSubtrees = new();
				foreach ((Guid head, HashSet<Guid> subtree) in dependents)
				{
					// Referrals from any entity in the widened set do not count. So a subtree
					// referred to only by another subtree that is also being removed is not held.
					if (IsHeldFromOutside(subtree, widened))
						heldSubtrees.Add(head);
				}

				// nothing is held from outside, the whole widened set goes
				if (heldSubtrees.Count == 0)
				{
					// The widened set is toRemove plus every dependent subtree, so all of them are
					// removed together.
					toRemove.UnionWith(widened);
					break;
				}

				// The heads of held subtrees are passed to the next search as kept alive. The loop
				// ends only when a round finds no dependents or none of them is held from outside.
				keptAlive.UnionWith(heldSubtrees);
			}
		}

		/// <summary>
		/// Decides whether any entity of the subtree is still referred to by an entity outside the given set.
		/// </summary>
		/// <param name="subtree">The entities the check asks about.</param>
		/// <param name="widened">The entities whose referrals do not count.</param>
		/// <remarks>
		/// Loose referrals never hold an entity.
		/// </remarks>
		private bool IsHeldFromOutside(HashSet<Guid> subtree, HashSet<Guid> widened)
		{
			foreach (Guid entryId in subtree)
			{
				ImmutableDictionary<Guid, RelationData> referrals = ReferencedBy.Get(entryId);
				foreach ((Guid sourceId, RelationData relation) in referrals)
				{
					// Checked first, so keys and other loose links never hold an entity, even from
					// outside.
					if (WaivesRemovalBlock(relation.Flags))
						continue;

					if (widened.Contains(sourceId))
						continue;

					// The first outside referral is enough.
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Follows the aggregate parents of <paramref name="id"/> to the entity at the top.
		/// </summary>
		private Guid AggregateRootOf(Guid id)
		{
			// the seen set stops the walk on a cycle
			HashSet<Guid> seen = new();
			Guid current = id;

			// seen.Add runs first, so a cycle ends the walk at the first entity met twice.
			// Example: for A -> B -> C -> A starting at A, the walk returns A.
			while (seen.Add(current) && _storage.TryGetAggregateParent(current, out Guid parent))
				current = parent;

			return current;
		}

		/// <summary>
		/// Collects the entity types that the given type reaches through its reference and collection
		/// properties, transitively.
		/// </summary>
		private static void AddReachableTypes(
			Type entityType,
			HashSet<Type> walkedTypes,
			HashSet<Type> reachableTypes
		)
		{
			Stack<Type> toWalk = new();
			// Marking a type as walked before pushing it keeps every type on the stack at most
			// once, even on cyclic type graphs.
			if (walkedTypes.Add(entityType))
				toWalk.Push(entityType);

			while (toWalk.TryPop(out Type? current))
			{
				// abstract types are not walked
				if (current.IsAbstract)
					continue;

				foreach (EntityPropertyDescriptor property in PropertyDescriptionCache.Get(current).Properties)
				{
					switch (property.PropertyType)
					{
						case EntityPropertyType.EntityReference:
						case EntityPropertyType.EntityCollection:
							break;
						default:
							continue;
					}

					Type? referred = HeldEntityType(property.DeclaredType);

					if (referred == null)
						continue;

					// the base entity type is not recorded
					if (referred == typeof(Entity))
						continue;

					// Recorded even when abstract; only the walk into it stops at abstract types.
					reachableTypes.Add(referred);
					if (walkedTypes.Add(referred))
						toWalk.Push(referred);
				}
			}
		}

		/// <summary>
		/// Resolves the entity type referred to by a reference or collection property of the given type,
		/// or <c>null</c> for anything else.
		/// </summary>
		private static Type? HeldEntityType(Type declaredType)
		{
			if (typeof(Entity).IsAssignableFrom(declaredType))
				return declaredType;

			if (!declaredType.IsGenericType)
				return null;

			Type[] arguments = declaredType.GetGenericArguments();
			// The last generic argument is taken as the element. For a type with arguments (K, V),
			// only V is checked.
			Type element = arguments[arguments.Length - 1];
			if (!typeof(Entity).IsAssignableFrom(element))
				return null;

			return element;
		}

		/// <summary>
		/// Removes the given <see cref="Entity"/> and all <see cref="Entity"/>s contained in it and referenced by it.
		/// </summary>
		public bool Remove(Guid id)
		{
			HashSet<Guid> toRemove = new();
			CollectRemoveCandidates(id, toRemove);

			return RemoveCandidates(toRemove);
		}

		/// <summary>
		/// Removes the given <see cref="Entity"/>s and all <see cref="Entity"/>s contained in them and referenced by them.
		/// </summary>
		public bool Remove(IEnumerable<Guid> ids)
		{
			return RemoveCandidates(CollectRemoveCandidates(ids));
		}

		/// <summary>
		/// Removes the given <see cref="Entity"/>s and all <see cref="Entity"/>s contained in them and referenced by them.
		/// </summary>
		public bool Remove(ReadOnlySpan<Guid> ids)
		{
			HashSet<Guid> toRemove = new();
			foreach (Guid id in ids)
				CollectRemoveCandidates(id, toRemove);

			return RemoveCandidates(toRemove);
		}

		/// <summary>
		/// Removes the aggregate dependents the given update has just released. When they are still held
		/// from outside, only the dependents that nothing outside holds are removed.
		/// </summary>
		/// <param name="releaser">The entity whose update released the dependents.</param>
		/// <param name="ids">The dependents it released.</param>
		/// <param name="heldNow">The entities the update still references.</param>
		private bool RemoveReleasedBy(Entity releaser, IEnumerable<Guid> ids, IEnumerable<Guid> heldNow)
		{
			HashSet<Guid> toRemove = CollectRemoveCandidates(ids);
			// Passing the set as both arguments asks whether anything outside the removal refers
			// into it. Only then is the narrower search run; otherwise the whole aggregate closure
			// is removed at once.
			if (IsHeldFromOutside(toRemove, toRemove))
				ReleaseUnownedDependents(toRemove, releaser, heldNow);

			return RemoveCandidates(toRemove);
		}

		/// <summary>
		/// Validates the given removal candidate set and applies its removal.
		/// </summary>
		/// <param name="toRemove">The ids to remove, including all entities reachable through aggregate relations.</param>
		private bool RemoveCandidates(HashSet<Guid> toRemove)
		{
			Validate(toRemove);

			return ApplyRemove(toRemove);
		}

		/// <summary>
		/// Builds the removal candidate set for several ids.
		/// </summary>
		private HashSet<Guid> CollectRemoveCandidates(IEnumerable<Guid> ids)
		{
			HashSet<Guid> toRemove = new();
			foreach (Guid id in ids)
			{
				CollectRemoveCandidates(id, toRemove);
			}

			return toRemove;
		}

		/// <summary>
		/// Adds an entity and its aggregate subtree to a removal candidate set.
		/// </summary>
		private void CollectRemoveCandidates(Guid id, HashSet<Guid> toRemove)
		{
			// An id not in Data is skipped before it enters the set, so its aggregate children are
			// not followed either.
			if (!Data.TryGetValue(in id, out Entity? entity))
				return;

			// A repeat ends the recursion, which stops it on cycles and on entries reached twice.
			// The recursion depth follows the aggregate depth.
			if (!toRemove.Add(id))
				return;

			foreach ((Guid refId, RelationData relation) in References.Get(id))
			{
				if (relation.Flags.HasFlag(RelationFlags.Aggregate))
					CollectRemoveCandidates(refId, toRemove);
			}
		}

		/// <summary>
		/// A loose referral does not block a removal.
		/// </summary>
		private static bool WaivesRemovalBlock(RelationFlags flags)
		{
			return flags.HasFlag(RelationFlags.Loose);
		}

		/// <summary>
		/// Resolves a property position to its readable name. The relations address properties by
		/// position, the diagnostics their names.
		/// </summary>
		internal static string PropertyName(Type type, int position)
			=> PropertyDescriptionCache.Get(type).Properties[position].Name;

		/// <summary>
		/// Describes the aggregate chain of an entity, from the entity itself up to the last
		/// parent, like <c>WindLoadResults &lt;- LoadCombinationItemNew &lt;- LoadCombinationNew</c>.
		/// </summary>
		/// <remarks>
		/// The walk is capped and stops on a repeated or missing entity, so it stays defensive even on a
		/// corrupted storage.
		/// </remarks>
		private string DescribeAggregateChain(Guid id)
		{
			StringBuilder chain = new();
			HashSet<Guid> seen = new();
			Guid current = id;
			bool reachedRoot = false;

			// Capped at 16 entries. The cap, a repeated id or a missing entity each leave
			// reachedRoot false, which appends the trailing marker.
			for (int depth = 0; depth < 16 && seen.Add(current); depth++)
			{
				if (!Data.TryGetValue(in current, out Entity? found))
					break;

				if (chain.Length > 0)
					chain.Append(" <- ");
				chain.Append(found.GetType().Name).Append('(').Append(current).Append(')');

				if (!_storage.TryGetAggregateParent(current, out Guid parent))
				{
					reachedRoot = true;
					break;
				}

				current = parent;
			}

			if (!reachedRoot)
				chain.Append(" <- …");

			return chain.ToString();
		}

		/// <summary>
		/// Updates the index from the references of <paramref name="before"/> to those of
		/// <paramref name="after"/> and collects the aggregate references that were dropped.
		/// </summary>
		/// <remarks>
		/// The dropped aggregate entities are only collected into <paramref name="displaced"/>; the caller
		/// must remove them, otherwise they are left without a parent.
		/// </remarks>
		private void ReleaseDroppedReferences(Entity before, Entity after, ref HashSet<Guid>? displaced)
		{
			HashSet<Guid> oldRefs = new(HeldReferences(before).Keys);
			Dictionary<Guid, RelationData> newRefs = HeldReferences(after);

			// a self reference is never indexed
			oldRefs.Remove(after.Id);
			newRefs.Remove(after.Id);

			// Same order as in UpdateExisting: the stored relations are read here, before
			// UpdateIndex drops them.
			HashSet<Guid> displacedNow = CollectOldAggregates(after.Id, oldRefs, newRefs);
			UpdateIndex(after, oldRefs, newRefs);

			if (displacedNow.Count > 0)
			{
				// displaced stays null until some call drops an owned target, so nothing is
				// allocated when nothing is dropped.
				displaced ??= new HashSet<Guid>();
				displaced.UnionWith(displacedNow);
			}
		}

		/// <summary>
		/// The relations an entity holds over its reference and collection properties, keyed by the
		/// referenced entity id.
		/// </summary>
		/// <remarks>
		/// The position of a relation is the property's index in the descriptor. When one entity is
		/// reached more than once, the last relation wins.
		/// </remarks>
		internal static Dictionary<Guid, RelationData> HeldReferences(Entity entity)
		{
			EntityPropertyDescriptor[] properties = entity.Descriptor.Properties;
			Dictionary<Guid, RelationData> references = new();

			// The loop index, not property.Index, is the position. It matches the positions AddNew
			// and UpdateExisting record.
			for (int position = 0; position < properties.Length; position++)
			{
				EntityPropertyDescriptor property = properties[position];

				if (property.PropertyType == EntityPropertyType.EntityReference)
				{
					Guid refId = entity.GetCrate(property.Index).Id;

					// an empty reference carries no id
					if (refId != Guid.Empty)
						references[refId] = new RelationData(property.RelationFlags, position);
				}
				else if (property.PropertyType == EntityPropertyType.EntityCollection)
				{
					IEntityCollectionInternal? collection = property.GetEntityCollection(entity);
					if (collection is not null)
					{
						foreach ((Guid refId, _, bool isKey) in collection.GetEntities())
							references[refId] = EntryRelation(property.RelationFlags, position, isKey);
					}
				}
			}

			return references;
		}

		/// <summary>
		/// Adds or updates the given <see cref="Entity"/> and all <see cref="Entity"/>s contained in it and referenced by it.
		/// </summary>
		/// <param name="deepUpdateExisting">
		/// Whether to perform the full update even for entities we already know.
		/// Use <c>false</c> to only validate and insert new entities that ensures older copies are not overwritten.
		/// </param>
		/// <returns>true if state of any entity changed, false if the entity already exist</returns>
		/// <exception cref="ArgumentException">Entity type mismatch or Entity must have a valid Id.</exception>
		public bool Set(Entity entity, bool deepUpdateExisting)
		{
			return SetInternal(entity, deepUpdateExisting, true);
		}

		private bool UpdateExisting(
			Entity entity,
			Entity existingEntity,
			EntityDescriptor description,
			bool deepUpdateExisting)
		{
			bool changed = false;
			Dictionary<Guid, RelationData> newReferences = new();
			HashSet<Guid> oldReferences = new();

			// the first flags recorded for each referenced id
			Dictionary<Guid, RelationFlags>? seenEdges = null;

			// collections stored unchanged, their targets are kept after the loop
			List<(int Position, RelationFlags Flags, IEntityCollectionInternal Collection)>? skippedCollections = null;

			for (int position = 0; position < description.Properties.Length; position++)
			{
				EntityPropertyDescriptor property = description.Properties[position];
				RelationData relation = new(property.RelationFlags, position);

				if (property.PropertyType == EntityPropertyType.Other)
				{
					if (!changed && !property.AreEqual(existingEntity, entity))
						changed = true;

					continue;
				}

				if (property.PropertyType == EntityPropertyType.EntityReference)
				{
					EntityCrate crateExisting = existingEntity.GetCrate(property.Index);
					EntityCrate crate = entity.GetCrate(property.Index);

					// null target is fine - nothing is referenced then
					if (!crate.IsNull)
					{
						ValidateEdgeAgreement(crate.Id, crate.Type, relation, ref seenEdges);
						// ValidateEdgeAgreement has made sure any earlier relation to the same id
						// has the same flags. So overwriting here can only move the recorded
						// position to the later property.
						newReferences[crate.Id] = relation;

						// Checks against the index before it is updated. An owned child moved from
						// one property of this entity to another in the same update still has its
						// old edge stored at a different position, and is rejected.
						ValidateReferenceConstraints(entity.Id, crate.Id, crate.Type, relation);

						if (crate.TryGetLocal(out Entity? local))
						{
							// With deepUpdateExisting false, only targets not yet stored are
							// descended into, so stored copies are not overwritten by the copies
							// carried here.
							if (deepUpdateExisting || !Data.TryGetValue(crate.Id, out _))
								changed |= SetInternal(local, local.Descriptor, deepUpdateExisting);
						}
					}

					// the reference changed when its id changed
					if (crateExisting.Id != crate.Id)
					{
						changed = true;
						if (!crateExisting.IsNull)
							oldReferences.Add(crateExisting.Id);
					}
				}
				else if (property.PropertyType == EntityPropertyType.EntityCollection)
				{
					object? existingValue = property.GetValue(existingEntity);
					object? value = property.GetValue(entity);
					IEntityCollectionInternal? computedCollection =
						value as IEntityCollectionInternal;

					// a collection still stored as before is only remembered
					if (computedCollection is not null && computedCollection.IsStoredAs(existingValue))
					{
						(skippedCollections ??= []).Add((position, property.RelationFlags, computedCollection));
						continue;
					}

					changed = true;

					// everything the old collection held is an old reference
					if (existingValue is IEntityCollectionInternal leftovers)
						foreach ((Guid leftoverId, _, _) in leftovers.GetEntities())
							oldReferences.Add(leftoverId);

					if (value is IEntityCollectionInternal collectionInternal)
					{
						HashSet<Guid>? ownedInSlot = null;
						bool ownsEntries = relation.Flags.HasFlag(RelationFlags.Aggregate);

						foreach ((Guid refId, Entity? refEntity, bool isKey) in collectionInternal.GetEntities())
						{
							RelationData entryRelation = EntryRelation(property.RelationFlags, position, isKey);

							// an owned element may appear only once in the collection
							if (ownsEntries)
								ValidateOwnedOnce(refId, refEntity?.GetType(), entryRelation, ref ownedInSlot);
							ValidateEdgeAgreement(refId, refEntity?.GetType(), entryRelation, ref seenEdges);
							newReferences[refId] = entryRelation;
							ValidateReferenceConstraints(entity.Id, refId, refEntity?.GetType(), entryRelation);

							if (refEntity is not null)
							{
								if (!deepUpdateExisting && Data.TryGetValue(refId, out _))
									continue;

								changed |= SetInternal(refEntity, refEntity.Descriptor, deepUpdateExisting);
							}
						}
					}
				}
			}

			if (changed)
			{
				// a self reference is never indexed
				oldReferences.Remove(entity.Id);
				newReferences.Remove(entity.Id);

				// An unchanged collection is skipped before its entries reach newReferences.
				// Another property's old value may refer to the same target. Without this, that
				// target would look dropped, would lose its index entries and, if owned, would be
				// removed.
				KeepTargetsSkippedCollectionsHold(oldReferences, newReferences, skippedCollections);

				ValidateAgainstStoredEdges(entity.Id, oldReferences, newReferences);

				// Entities that leave the entity are no longer guaranteed to have a parent, they are removed
				// unless something else still holds them
				HashSet<Guid> displaced = CollectOldAggregates(entity.Id, oldReferences, newReferences);

				UpdateIndex(entity, oldReferences, newReferences);

				// Runs after UpdateIndex on purpose. The entity's dropped edges are already gone
				// from ReferencedBy, so the entity no longer counts as holding the dependents it
				// let go. The result is ignored because changed is already true here.
				RemoveReleasedBy(entity, displaced, newReferences.Keys);
			}

			return changed;
		}

		/// <summary>
		/// Keeps the old references that only the unchanged collections still hold, so they are not
		/// treated as dropped.
		/// </summary>
		private static void KeepTargetsSkippedCollectionsHold(
			HashSet<Guid> oldRefs,
			Dictionary<Guid, RelationData> newRefs,
			List<(int Position, RelationFlags Flags, IEntityCollectionInternal Collection)>? skippedCollections)
		{
			if (skippedCollections == null)
				return;

			// the old references missing from the new ones
			HashSet<Guid>? skippedOnly = null;
			foreach (Guid id in oldRefs)
			{
				if (!newRefs.ContainsKey(id))
				{
					skippedOnly ??= new HashSet<Guid>();
					skippedOnly.Add(id);
				}
			}

			if (skippedOnly == null)
				return;

			foreach ((int position, RelationFlags flags, IEntityCollectionInternal collection) in
				skippedCollections)
			{
				foreach ((Guid refId, _, bool isKey) in collection.GetEntities())
				{
					// an already recorded relation is kept
					if (skippedOnly.Contains(refId))
						newRefs.TryAdd(refId, EntryRelation(flags, position, isKey));
				}
			}
		}

		/// <summary>
		/// Returns the aggregate references the entity held before and no longer holds.
		/// </summary>
		private HashSet<Guid> CollectOldAggregates(
			Guid entityId,
			HashSet<Guid> oldRefs,
			Dictionary<Guid, RelationData> newRefs)
		{
			// the stored relations, read before the index is updated
			ImmutableDictionary<Guid, RelationData> oldRelations = References.Get(entityId);

			HashSet<Guid> displaced = new();
			foreach (Guid id in oldRefs)
			{
				if (newRefs.ContainsKey(id))
					continue;

				// Only ids with a stored relation qualify, and ownership is taken from the stored
				// flags, not from the descriptor.
				if (!oldRelations.TryGetValue(id, out RelationData oldRelation))
					continue;

				if (oldRelation.Flags.HasFlag(RelationFlags.Aggregate))
					displaced.Add(id);
			}

			return displaced;
		}

		private void UpdateIndex(
			Entity entity,
			HashSet<Guid> oldRefs,
			Dictionary<Guid, RelationData> newRefs)
		{
			// Being immutable, this snapshot keeps the old relations while the loops below change
			// the index.
			ImmutableDictionary<Guid, RelationData> oldRelations = References.Get(entity.Id);

			// drop the references that are no longer there from the back-references
			foreach (Guid id in oldRefs)
			{
				if (!newRefs.ContainsKey(id))
				{
					References.Remove(entity.Id, id);
					ReferencedBy.Remove(id, entity.Id);
				}
			}

			// add all the (new or changed) references
			foreach ((Guid id, RelationData newRelation) in newRefs)
			{
				bool hasOldRelation = oldRefs.Contains(id);
				// A missing stored relation also counts as changed. Example: a position going from
				// 3 to 7 removes and re-adds the entry in both References and ReferencedBy.
				bool relationChanged = hasOldRelation &&
					(!oldRelations.TryGetValue(id, out RelationData oldRelation) ||
						oldRelation.Flags != newRelation.Flags ||
						oldRelation.Position != newRelation.Position);

				if (hasOldRelation && relationChanged)
				{
					// remove and set again to make sure we update both directions
					References.Remove(entity.Id, id);
					ReferencedBy.Remove(id, entity.Id);
				}

				if (!hasOldRelation || relationChanged)
				{
					References.Add(entity.Id, id, newRelation);
					ReferencedBy.Add(id, entity.Id, newRelation);
				}
			}
		}

		private void AddNew(Entity entity, EntityDescriptor descriptor, bool deepUpdateExisting)
		{
			// (source, target, relation)
			List<(Guid sourceId, Guid targetId, RelationData relation)> references = new();

			// the first flags recorded for each referenced id
			Dictionary<Guid, RelationFlags>? seenEdges = null;

			// registers specified property values as references and recursively adds the referenced entities
			for (int i = 0; i < descriptor.Properties.Length; i++)
			{
				EntityPropertyDescriptor property = descriptor.Properties[i];

				if (property.PropertyType == EntityPropertyType.EntityReference)
				{
					EntityCrate crate = entity.GetCrate(property.Index);

					// a self reference is not indexed
					if (crate.IsNull || crate.Id == entity.Id)
						continue;

					EntityDescriptor targetDescriptor = PropertyDescriptionCache.Get(crate.Type);
					RelationData relation = new(property.RelationFlags, i);

					ValidateEdgeAgreement(crate.Id, crate.Type, relation, ref seenEdges);
					// Called before this edge is appended, so the edge is not checked against
					// itself.
					ValidateReferenceConstraints(entity.Id, crate.Id, crate.Type, relation, references);

					references.Add((entity.Id, crate.Id, relation));

					if (crate.TryGetLocal(out Entity? local))
					{
						if (!deepUpdateExisting && Data.TryGetValue(crate.Id, out _))
							continue;

						SetInternal(local, targetDescriptor, deepUpdateExisting);
					}
				}
				else if (property.PropertyType == EntityPropertyType.EntityCollection)
				{
					IEntityCollectionInternal? collection = property.GetEntityCollection(entity);
					if (collection != null)
					{
						HashSet<Guid>? ownedInSlot = null;
						bool ownsEntries = property.RelationFlags.HasFlag(RelationFlags.Aggregate);

						foreach ((Guid refId, Entity? refEntity, bool isKey) in collection.GetEntities())
						{
							RelationData entryRelation = EntryRelation(property.RelationFlags, i, isKey);

							// an owned element may appear only once in the collection
							if (ownsEntries)
								ValidateOwnedOnce(refId, refEntity?.GetType(), entryRelation, ref ownedInSlot);
							ValidateEdgeAgreement(refId, refEntity?.GetType(), entryRelation, ref seenEdges);
							ValidateReferenceConstraints(entity.Id, refId, refEntity?.GetType(), entryRelation, references);

							if (refEntity != null)
							{
								if (deepUpdateExisting || !Data.TryGetValue(refId, out _))
									SetInternal(refEntity, refEntity.Descriptor, deepUpdateExisting);
							}

							references.Add((entity.Id, refId, entryRelation));
						}
					}
				}
			}

			// The edges are written only after the loop, so the recursive SetInternal calls above
			// see none of this entity's edges. The pending list handed to
			// ValidateReferenceConstraints still catches one target owned through two properties of
			// this entity.
			foreach ((Guid sourceId, Guid targetId, RelationData relation) in references)
			{
				References.Add(sourceId, targetId, relation);
				ReferencedBy.Add(targetId, sourceId, relation);
			}
		}

		/// <summary>
		/// The relation one entry of an entity's collection is recorded with.
		/// </summary>
		/// <remarks>
		/// A key entry is recorded as a loose reference.
		/// </remarks>
		private static RelationData EntryRelation(RelationFlags declaredFlags, int position, bool isKey)
			=> new(isKey ? RelationFlags.Loose : declaredFlags, position);

		/// <summary>
		/// An aggregated entity may appear only once in one collection.
		/// </summary>
		private static void ValidateOwnedOnce(
			Guid entryId,
			Type? entryType,
			RelationData entryRelation,
			ref HashSet<Guid>? ownedInSlot)
		{
			if (!entryRelation.Flags.HasFlag(RelationFlags.Aggregate))
				return;

			ownedInSlot ??= new HashSet<Guid>();
			if (!ownedInSlot.Add(entryId))
				ThrowInvalidOwnedReference(entryId, entryType);
		}

		/// <summary>
		/// All relations of one entity to the same target must record the same flags, as only one
		/// relation per pair is stored.
		/// </summary>
		private static void ValidateEdgeAgreement(
			Guid refId,
			Type? refType,
			RelationData relation,
			ref Dictionary<Guid, RelationFlags>? recordedEdges)
		{
			recordedEdges ??= new Dictionary<Guid, RelationFlags>();

			// Only flags are compared; the position may differ. Example: one target reached
			// through an aggregate property and a plain one throws; through two plain properties
			// it passes.
			if (recordedEdges.TryGetValue(refId, out RelationFlags recordedFlags))
			{
				if (recordedFlags != relation.Flags)
					ThrowDisagreeingEdges(refId, refType);
			}
			else
			{
				recordedEdges[refId] = relation.Flags;
			}
		}

		/// <summary>
		/// Targets the entity newly references must record the same flags as the relation already
		/// stored for them.
		/// </summary>
		private void ValidateAgainstStoredEdges(
			Guid entityId,
			HashSet<Guid> oldRefs,
			Dictionary<Guid, RelationData> newRefs)
		{
			// Only ids absent from oldRefs are compared, which includes reference targets whose id
			// did not change. Their stored relation must carry the same flags as the new one.
			ImmutableDictionary<Guid, RelationData> storedRelations = References.Get(entityId);
			if (storedRelations.Count == 0)
				return;

			foreach ((Guid refId, RelationData relation) in newRefs)
			{
				if (oldRefs.Contains(refId))
					continue;

				if (storedRelations.TryGetValue(refId, out RelationData existingRelation) &&
					existingRelation.Flags != relation.Flags)
				{
					ThrowDisagreeingEdges(refId, Data.TryGetValue(refId, out Entity? e) ? e.GetType() : null);
				}
			}
		}

		/// <param name="id">Id of the entity to which this reference should be added.</param>
		/// <param name="refId">Id of the entity which is referenced.</param>
		/// <param name="refType">Type of the referenced entity if known, null otherwise.</param>
		/// <param name="newRelation">The relation of the reference.</param>
		private void ValidateReferenceConstraints(Guid id, Guid refId, Type? refType, RelationData newRelation)
		{
			ValidateReferenceConstraints(id, refId, refType, newRelation, null);
		}

		/// <summary>
		/// Checks an aggregated entity has a single aggregating parent, against the stored back-references
		/// and the references gathered so far.
		/// </summary>
		private void ValidateReferenceConstraints(
			Guid id,
			Guid refId,
			Type? refType,
			RelationData newRelation,
			List<(Guid sourceId, Guid targetId, RelationData relation)>? pendingRefs)
		{
			if (newRelation.Flags.HasFlag(RelationFlags.Aggregate))
			{
				// it must have a single parent
				ImmutableDictionary<Guid, RelationData> referencedBy = ReferencedBy.Get(refId);
				foreach ((Guid source, RelationData relation) in referencedBy)
				{
					if (!relation.Flags.HasFlag(RelationFlags.Aggregate))
						continue;

					// Only this entity at this same position may already own the target. Example:
					// a child stored under position 2 of this entity and now set at position 5
					// throws, as does a child owned by any other entity.
					if (source != id || relation.Position != newRelation.Position)
						ThrowInvalidOwnedReference(refId, refType);
				}

				// the same rule across the references gathered so far
				if (pendingRefs != null)
				{
					foreach ((Guid sourceId, Guid targetId, RelationData relation) in pendingRefs)
					{
						if (targetId != refId || !relation.Flags.HasFlag(RelationFlags.Aggregate))
							continue;

						// A pending edge is judged like a stored one: a different source or
						// position means a second owner.
						if (sourceId != id || relation.Position != newRelation.Position)
							ThrowInvalidOwnedReference(refId, refType);
					}
				}
			}
		}

		[System.Diagnostics.CodeAnalysis.DoesNotReturn]
		private static void ThrowTypeMismatch()
		{
			throw new ArgumentException("Entity type mismatch");
		}

		[System.Diagnostics.CodeAnalysis.DoesNotReturn]
		private static void ThrowNoId()
		{
			throw new ArgumentException("Entity must have a valid Id");
		}

		[System.Diagnostics.CodeAnalysis.DoesNotReturn]
		private static void ThrowInvalidOwnedReference(Guid entityId, Type? entityType)
		{
			throw new InvalidOperationException(
				$"Entity '{entityId}' ({entityType?.Name ?? "unknown"}) may have only one aggregating parent");
		}

		[System.Diagnostics.CodeAnalysis.DoesNotReturn]
		private static void ThrowDisagreeingEdges(Guid entityId, Type? entityType)
		{
			throw new InvalidOperationException(
				$"Entity '{entityId}' ({entityType?.Name ?? "unknown"}) is reached by two relations of one " +
				$"entity that record different flags; only one relation per pair is stored, so entry order " +
				$"would decide which one applies");
		}
	}
}
