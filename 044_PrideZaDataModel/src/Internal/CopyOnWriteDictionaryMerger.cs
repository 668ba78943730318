using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Internal.Collections;
using PrideZa.DataModel.Notifications;
using System;
using System.Collections.Generic;
using System.Numerics;

namespace PrideZa.DataModel.Internal
{
	/// <summary>
	/// Implements <see cref="CopyOnWriteDictionary{TKey,TValue}.Merge"/> as an optimised three-way HAMT merge,
	/// where master is source-dominant (wins every key it also holds) and the shared
	/// <see cref="CopyOnWriteDictionary{TKey,TValue}.BaseRoot"/> identifies keys the master has deleted.
	/// The result adopts the slave's own <see cref="CopyOnWriteDictionary{TKey,TValue}.BaseRoot"/>.
	/// Change tracking is produced during the same traversal.
	/// </summary>
	/// <remarks>
	/// Sub-tries shared by reference are reused as they are; only the diverging branches are rebuilt.
	///
	/// Per bitmap level, slots where either side holds a sub-node are handled first:
	///   - both sides hold a node: recurse one level deeper;
	///   - one side holds a node and the other an entry (or collision group): the entry is promoted to a sub-node
	///     and merged one level deeper;
	///   - only the slave holds a node: the slave's entries are kept unless the master deleted them.
	/// Then the entry-only slots:
	///   - the master entry is unchanged since the base: the slot follows the slave;
	///   - collision groups or same-hash entries of different entities: reconciled entity by entity;
	///   - different entities where the slave's key is unknown to the base: both are promoted and merged one level deeper;
	///   - otherwise the master entry wins;
	///   - only the slave holds an entry: it is kept unless the master deleted it.
	/// </remarks>
	internal ref struct CopyOnWriteDictionaryMerger
	{
		/// <summary>
		/// Each level consumes 5 hash bits, giving 32 slots per node to match the 32-bit maps and
		/// the 0..31 loops.
		/// </summary>
		private const int BitsPerLevel = 5;
		private readonly CopyOnWriteDictionary<Guid, Entity> _master;
		private readonly CopyOnWriteDictionary<Guid, Entity> _slave;
		private readonly CopyOnWriteDictionary<Guid, Entity>.Node _base;
		private readonly bool _trackChanges;
		private readonly Dictionary<Guid, Entity> _added;
		private readonly Dictionary<Guid, EntityUpdates> _updated;
		private readonly Dictionary<Guid, Type> _removed;

		public CopyOnWriteDictionaryMerger(CopyOnWriteDictionary<Guid, Entity> master, CopyOnWriteDictionary<Guid, Entity> slave, CopyOnWriteDictionary<Guid, Entity>.Node baseRoot, bool trackChanges)
		{
			_master = master;
			_slave = slave;
			_base = baseRoot;
			_trackChanges = trackChanges;
			_added = new Dictionary<Guid, Entity>();
			_updated = new Dictionary<Guid, EntityUpdates>();
			_removed = new Dictionary<Guid, Type>();
		}

		/// <summary>
		/// Checks whether the slave's entity is to be removed by the master.
		/// The slave's entry is dropped when the shared base holds its key.
		/// </summary>
		private readonly bool WasDeletedByMaster(in CopyOnWriteDictionary<Guid, Entity>.Entry slaveEntry)
		{
			// a key the base knows but the master no longer holds was deleted by the master
			return TryGetBaseValue(slaveEntry.Key, out var baseValue);
		}

		/// <summary>
		/// Shortcut for slots where the master holds a plain data entry that is the same instance the base maps its key to,
		/// and the slave doesn't hold a collision group in this slot: the master entry is replaced by the slave's value,
		/// or <paramref name="droppedBySlave"/> is set when the slave no longer holds the key.
		/// </summary>
		private readonly bool TryDeferToSlave(ref CopyOnWriteDictionary<Guid, Entity>.Entry masterEntry, bool masterHasCollision, CopyOnWriteDictionary<Guid, Entity>.Node slave, uint bitmask, int shift, out bool droppedBySlave)
		{
			droppedBySlave = false;
			// Collision groups are reconciled entity by entity, never by this shortcut.
			if (masterHasCollision || slave.IsCollision(bitmask)) {
				return false;
			}
			// the master is unchanged since the base only if it still stores the very instance the base holds
			if (!TryGetBaseValue(masterEntry.Key, out var baseValue) || !ReferenceEquals(masterEntry.Value, baseValue)) {
				return false;
			}
			if (!slave.TryGetValue(masterEntry.Key, shift, out var slaveValue)) {
				droppedBySlave = true;
				// The slave deleted an entity the master left unchanged, so the deletion stands
				// and the entity is not resurrected.
				return true;
			}
			// Replacing the master's unchanged entry with the slave's value lets the slave's own
			// edits survive.
			masterEntry = new CopyOnWriteDictionary<Guid, Entity>.Entry(masterEntry.Key, slaveValue);
			return true;
		}

		/// <summary>
		/// Runs the merge and also returns (when tracking is on) the net added/updated/removed per-key maps.
		/// </summary>
		public readonly CopyOnWriteDictionary<Guid, Entity> Merge(out Dictionary<Guid, Entity> added, out Dictionary<Guid, EntityUpdates> updated, out Dictionary<Guid, Type> removed)
		{
			// Every node built during the merge carries this id, and the resulting dictionary is
			// given the same id.
			uint mergeOwnerId = CopyOnWriteDictionary<Guid, Entity>.AllocateOwnerId();
			var rootNode = Merge(_master.Root, _slave.Root, 0, out int addedCount, out int removedCount, mergeOwnerId);
			// The count is derived, not recounted: the slave's size plus the net change reported
			// by the traversal. A slave of 10 entities, with 3 added and 2 deleted by the master,
			// gives 10 + 3 - 2 = 11.
			int newCount = _slave.Count + addedCount - removedCount;
			if (_trackChanges) {
				added = _added;
				updated = _updated;
				removed = _removed;
			}
			else {
				added = null;
				updated = null;
				removed = null;
			}
			// The result keeps the slave's base root, not the one used here to detect deletions.
			return new CopyOnWriteDictionary<Guid, Entity>(rootNode, newCount, mergeOwnerId, frozen: false, baseRoot: _slave.BaseRoot);
		}

		/// <summary>
		/// A later record for the same id replaces the earlier one.
		/// </summary>
		private readonly void RecordAdded(Entity entity) => _added[entity.Id] = entity;
		private readonly void RecordRemoved(Entity entity) => _removed[entity.Id] = entity.GetType();
		private readonly void RecordUpdated(Entity masterEntity, Entity slaveEntity) => _updated[masterEntity.Id] = new EntityUpdates(
			masterEntity,
			GetChangedProperties(masterEntity, slaveEntity));
		private readonly void RecordUpdated(Entity masterEntity) => _updated[masterEntity.Id] = new EntityUpdates(masterEntity, []);

		/// <summary>
		/// Returns the names of the properties whose values differ between the master's and the slave's version of an entity.
		/// </summary>
		internal static string[] GetChangedProperties(Entity masterEntity, Entity slaveEntity)
		{
			var properties = masterEntity.Descriptor.Properties;

			List<string> propertyNames = null;
			foreach (var property in properties) {
				bool changed = property.PropertyType switch {
					EntityPropertyType.Other => !property.AreEqual(masterEntity, slaveEntity),
					EntityPropertyType.Entity => masterEntity.GetCrate(property.Index).Id != slaveEntity.GetCrate(property.Index).Id, // compared by IDs, not by equality
					EntityPropertyType.EntityCollection => property.GetValue(masterEntity) != property.GetValue(slaveEntity), // Collections are compared by reference
					_ => false,
				};

				if (changed == true) {
					propertyNames ??= [];
					propertyNames.Add(property.Name);
				}
			}

			// Returns an empty array, never null, when no property differs.
			return propertyNames?.ToArray() ?? [];
		}

		/// <summary>
		/// Merges one level of the two tries: node slots first, then entry-only slots.
		/// </summary>
		private readonly CopyOnWriteDictionary<Guid, Entity>.Node Merge(
			CopyOnWriteDictionary<Guid, Entity>.Node master,
			CopyOnWriteDictionary<Guid, Entity>.Node slave,
			int shift,
			out int added,
			out int removed,
			uint ownerId)
		{
			added = 0;
			removed = 0;
			// Shared sub-tries are reused as they are. The zero counts set above are what the
			// caller adds.
			if (ReferenceEquals(master, slave)) {
				return master;
			}
			// The merged maps start as the master's, and each slot's bits are corrected as it is
			// resolved.
			uint newDataMap = master.DataMap;
			uint newCollisionMap = master.CollisionMap;
			uint newNodeMap = master.NodeMap;
			var newEntries = new GrowArray<CopyOnWriteDictionary<Guid, Entity>.Entry>();
			var newChildren = new GrowArray<CopyOnWriteDictionary<Guid, Entity>.Node>();
			var promoted = new GrowArray<CopyOnWriteDictionary<Guid, Entity>.Node>();
			var promotedBits = new GrowArray<uint>();

			// slots where either side holds a sub-node
			uint nodeBits = master.NodeMap | slave.NodeMap;
			uint bit = 1u;
			for (int i = 0; i < 32 && nodeBits != 0u; i++, bit <<= 1) {
				if ((nodeBits & bit) == 0u) {
					continue;
				}
				// Clearing handled bits lets the loop stop once no node slots remain.
				nodeBits ^= bit;
				bool masterIsNode = master.IsNode(bit);
				bool slaveIsNode = slave.IsNode(bit);
				if (masterIsNode && slaveIsNode) {
					var merged = Merge(master.GetNode(bit), slave.GetNode(bit), shift + BitsPerLevel, out int addedAtSub, out int removedAtSub, ownerId);
					added += addedAtSub;
					removed += removedAtSub;
					if (merged.IsEmpty) {
						newNodeMap &= ~bit;
					}
					else {
						newChildren.Add(merged);
						newNodeMap |= bit;
					}
				}
				else if (masterIsNode) {
					// When the slave has nothing in this slot, the master's sub-node is merged
					// against an empty node.
					var slaveChild = CopyOnWriteDictionary<Guid, Entity>.Node.EmptyNode;
					bool slaveHasCollision = slave.IsCollision(bit);
					if (slave.IsData(bit) || slaveHasCollision) {
						var slaveEntry = slave.GetEntry(bit);
						// The slave's entry is promoted at the next shift, so both sides have the
						// same shape one level down.
						slaveChild = PromoteEntryToSubNode(in slaveEntry, slaveHasCollision, shift + BitsPerLevel, ownerId);
					}
					var merged = Merge(master.GetNode(bit), slaveChild, shift + BitsPerLevel, out int addedAtSub, out int removedAtSub, ownerId);
					added += addedAtSub;
					removed += removedAtSub;
					if (merged.IsEmpty) {
						newNodeMap &= ~bit;
					}
					else {
						newChildren.Add(merged);
						newNodeMap |= bit;
					}
				}
				else {
					bool masterHasCollision = master.IsCollision(bit);
					if (master.IsData(bit) || masterHasCollision) {
						var masterEntry = master.GetEntry(bit);
						var masterChild = PromoteEntryToSubNode(in masterEntry, masterHasCollision, shift + BitsPerLevel, ownerId);
						// The helper clears the master's entry bit. A null result means the slot
						// ended up empty and gets no child.
						var merged = MergeSlotIntoSubNode(masterChild, slave.GetNode(bit), bit, shift, ownerId, ref added, ref removed, ref newDataMap, ref newCollisionMap, ref newNodeMap);
						if (merged != null) {
							newChildren.Add(merged);
						}
					}
					else {
						var kept = KeepUndeletedEntries(slave.GetNode(bit), shift + BitsPerLevel, ref removed, ownerId);
						if (kept.IsEmpty) {
							// newNodeMap started from the master's, which lacks this bit, but it
							// is cleared explicitly anyway.
							newNodeMap &= ~bit;
						}
						else {
							newChildren.Add(kept);
							newNodeMap |= bit;
						}
					}
				}
			}

			// slots where neither side holds a sub-node
			uint entryBits = (master.DataMap | master.CollisionMap | slave.DataMap | slave.CollisionMap) & ~(master.NodeMap | slave.NodeMap);
			bit = 1u;
			for (int i = 0; i < 32 && entryBits != 0u; i++, bit <<= 1) {
				if ((entryBits & bit) == 0u) {
					continue;
				}
				entryBits ^= bit;
				bool masterHasCollision = master.IsCollision(bit);
				if (!master.IsData(bit) && !masterHasCollision) {
					// only the slave holds entries here
					var slaveOnlyEntry = slave.GetEntry(bit);
					KeepOrDropSlaveEntry(in slaveOnlyEntry, slave.IsCollision(bit), bit, ref removed, ref newDataMap, ref newCollisionMap, ref newEntries);
					continue;
				}
				var masterEntry = master.GetEntry(bit);
				bool deferred = TryDeferToSlave(ref masterEntry, masterHasCollision, slave, bit, shift, out bool droppedBySlave);
				if (droppedBySlave) {
					// The master entry doesn't survive. A different slave entity in the same slot
					// is still kept unless the master deleted it.
					newDataMap &= ~bit;
					newCollisionMap &= ~bit;
					if (slave.IsData(bit) || slave.IsCollision(bit)) {
						var slaveEntry = slave.GetEntry(bit);
						KeepOrDropSlaveEntry(in slaveEntry, slave.IsCollision(bit), bit, ref removed, ref newDataMap, ref newCollisionMap, ref newEntries);
					}
					continue;
				}
				// Same-hash entities of different ids would collide at every deeper level, so such
				// a slot is reconciled entity by entity instead of being promoted. A deferred
				// entry never reaches here, because deferral excludes collision groups.
				if (!deferred && (masterHasCollision || slave.IsCollision(bit) || SlotHoldsIndivisibleKeys(in masterEntry, slave, bit))) {
					// Entries of different hashes can still be separated one level deeper.
					if ((slave.IsData(bit) || slave.IsCollision(bit)) && slave.GetEntry(bit).Key.Hash != masterEntry.Key.Hash) {
						var slaveGroupEntry = slave.GetEntry(bit);
						var masterGroupChild = PromoteEntryToSubNode(in masterEntry, masterHasCollision, shift + BitsPerLevel, ownerId);
						var slaveGroupChild = PromoteEntryToSubNode(in slaveGroupEntry, slave.IsCollision(bit), shift + BitsPerLevel, ownerId);
						var splitChild = MergeSlotIntoSubNode(masterGroupChild, slaveGroupChild, bit, shift, ownerId, ref added, ref removed, ref newDataMap, ref newCollisionMap, ref newNodeMap);
						if (splitChild != null) {
							promoted.Add(splitChild);
							promotedBits.Add(bit);
						}
						continue;
					}
					MergeCollisionSlot(in masterEntry, masterHasCollision, slave, bit, ref added, ref removed, ref newDataMap, ref newCollisionMap, ref newEntries);
					continue;
				}
				// The hashes differ here, so going one level deeper can separate the two entities.
				// The slave's entity is new, so both survive in a fresh sub-node.
				if (!deferred && !masterHasCollision && slave.IsData(bit) && SlaveKeyOutlivesMasterEntry(in masterEntry, slave, bit)) {
					var masterChild = PromoteEntryToSubNode(in masterEntry, false, shift + BitsPerLevel, ownerId);
					var slaveChildEntry = slave.GetEntry(bit);
					var slaveChild = PromoteEntryToSubNode(in slaveChildEntry, false, shift + BitsPerLevel, ownerId);
					var merged = MergeSlotIntoSubNode(masterChild, slaveChild, bit, shift, ownerId, ref added, ref removed, ref newDataMap, ref newCollisionMap, ref newNodeMap);
					if (merged != null) {
						promoted.Add(merged);
						promotedBits.Add(bit);
					}
					continue;
				}
				// The master entry wins, or, when deferred, the slave's value stands in it.
				newEntries.Add(masterEntry);
				bool slaveHasCollision = slave.IsCollision(bit);
				// A deferred entry is the slave's own value for the same key. The slave already
				// counts it and it is no change, so nothing is counted or recorded.
				if (!deferred) {
					if (slave.IsData(bit) || slaveHasCollision) {
						var slaveEntry = slave.GetEntry(bit);
						// Counts are a net difference per slot. A master group of 3 against one
						// slave entry adds 2.
						int masterCount = CountEntriesInEntry(in masterEntry, masterHasCollision);
						int slaveCount = CountEntriesInEntry(in slaveEntry, slaveHasCollision);
						if (masterCount > slaveCount) {
							added += masterCount - slaveCount;
						}
						else if (slaveCount > masterCount) {
							removed += slaveCount - masterCount;
						}
						if (_trackChanges) {
							CollectUpdatedEntries(in masterEntry, masterHasCollision, in slaveEntry, slaveHasCollision);
						}
					}
					else {
						added += CountEntriesInEntry(in masterEntry, masterHasCollision);
						if (_trackChanges) {
							CollectAddedEntries(in masterEntry, masterHasCollision);
						}
					}
				}
				// The slot's kind follows the master's entry shape.
				if (masterHasCollision) {
					newCollisionMap |= bit;
				}
				else {
					newDataMap |= bit;
				}
			}

			// Sub-nodes promoted from entry slots are collected apart from the node pass, so the
			// two lists must be interleaved by bit. Without promotions, newChildren is already in
			// ascending bit order, matching newNodeMap.
			var children = promotedBits.Count == 0 ? newChildren.Data : SpliceByBit(in newChildren, newNodeMap, in promoted, in promotedBits);
			return new CopyOnWriteDictionary<Guid, Entity>.Node(
				newDataMap,
				newNodeMap,
				newCollisionMap,
				newEntries.Data,
				ownerId,
				children,
				ownerId);
		}

		/// <summary>
		/// Interleaves the sub-nodes built in the node pass with the sub-nodes promoted from entry slots,
		/// in the order of their bit positions in <paramref name="nodeMap"/>.
		/// </summary>
		private static CopyOnWriteDictionary<Guid, Entity>.Node[] SpliceByBit(
			in GrowArray<CopyOnWriteDictionary<Guid, Entity>.Node> loopNodes,
			uint nodeMap,
			in GrowArray<CopyOnWriteDictionary<Guid, Entity>.Node> promoted,
			in GrowArray<uint> promotedBits)
		{
			// The result length is the popcount of the merged node map. This holds only if every
			// set bit has exactly one node, either from the node pass or from a promotion.
			// Example: bits 1, 4 and 9 with a promotion at 4 give [loop0, promoted0, loop1].
			var result = new CopyOnWriteDictionary<Guid, Entity>.Node[System.Numerics.BitOperations.PopCount(nodeMap)];
			int loopIndex = 0, promotedIndex = 0, resultIndex = 0;
			uint bit = 1u;
			for (int i = 0; i < 32; i++, bit <<= 1) {
				if ((nodeMap & bit) == 0u) {
					continue;
				}
				// promotedBits is ascending because the entry pass walks the bits upward, so one
				// cursor is enough.
				result[resultIndex++] = (promotedIndex < promotedBits.Count && promotedBits.Data[promotedIndex] == bit)
					? promoted.Data[promotedIndex++]
					: loopNodes.Data[loopIndex++];
			}
			return result;
		}

		/// <summary>
		/// Merges two sub-nodes standing for one slot one level deeper and updates the slot's bits.
		/// </summary>
		/// <returns>The merged child, or null when it is empty.</returns>
		/// <param name="masterChild">Master's node.</param>
		/// <param name="slaveChild">Slave's node.</param>
		/// <param name="bitmask">Bit representing the slot.</param>
		/// <param name="shift">Hash fragment offset.</param>
		/// <param name="ownerId">Ownership id of the merged nodes.</param>
		/// <param name="added">Added entities.</param>
		/// <param name="removed">Removed entities.</param>
		/// <param name="newDataMap">Data map of the merged node.</param>
		/// <param name="newCollisionMap">Collision map of the merged node.</param>
		/// <param name="newNodeMap">Node map of the merged node.</param>
		private readonly CopyOnWriteDictionary<Guid, Entity>.Node MergeSlotIntoSubNode(
			CopyOnWriteDictionary<Guid, Entity>.Node masterChild,
			CopyOnWriteDictionary<Guid, Entity>.Node slaveChild,
			uint bitmask,
			int shift,
			uint ownerId,
			ref int added,
			ref int removed,
			ref uint newDataMap,
			ref uint newCollisionMap,
			ref uint newNodeMap)
		{
			var result = Merge(masterChild, slaveChild, shift + BitsPerLevel, out int addedAtSub, out int removedAtSub, ownerId);
			added += addedAtSub;
			removed += removedAtSub;
			// remove bits from data and collision maps, since slot is now occupied by a sub-node
			newDataMap &= ~bitmask;
			newCollisionMap &= ~bitmask;
			// An empty merged child leaves the slot vacant, and the caller adds no child.
			if (result.IsEmpty) {
				newNodeMap &= ~bitmask;
				return null;
			}
			newNodeMap |= bitmask;
			return result;
		}

		/// <summary>
		/// Reconciles an entry slot entity by entity when either side holds a collision group or both hold
		/// different entities with the same hash. Survivors are appended to the merged node's entries.
		/// </summary>
		private readonly void MergeCollisionSlot(
			in CopyOnWriteDictionary<Guid, Entity>.Entry masterEntry,
			bool masterHasCollision,
			CopyOnWriteDictionary<Guid, Entity>.Node slave,
			uint bitmask,
			ref int added,
			ref int removed,
			ref uint newDataMap,
			ref uint newCollisionMap,
			ref GrowArray<CopyOnWriteDictionary<Guid, Entity>.Entry> newEntries)
		{
			var masterEntities = new Dictionary<Guid, CopyOnWriteDictionary<Guid, Entity>.Entry>();
			CollectEntriesByKey(masterEntry, masterHasCollision, masterEntities);
			var slaveEntities = new Dictionary<Guid, CopyOnWriteDictionary<Guid, Entity>.Entry>();
			if (slave.IsData(bitmask) || slave.IsCollision(bitmask)) {
				var slaveEntry = slave.GetEntry(bitmask);
				CollectEntriesByKey(slaveEntry, slave.IsCollision(bitmask), slaveEntities);
			}

			// a master entity still being the instance the base holds is unchanged, so the slave's version (if any) survives;
			// a changed master entity wins and is recorded as updated or added
			var survivors = new List<CopyOnWriteDictionary<Guid, Entity>.Entry>();
			foreach (var (id, masterE) in masterEntities) {
				Entity masterEntity = masterE.Value;
				// "Unchanged" means reference equality with the base's instance. An equal but
				// distinct instance counts as a change.
				bool masterUnchanged = TryGetBaseValue(masterE.Key, out var baseEntity) && ReferenceEquals(masterEntity, baseEntity);
				bool sawSameId = slaveEntities.TryGetValue(id, out var slaveE);
				// An unchanged master entity the slave no longer holds was deleted by the slave.
				// Nothing survives, and no count changes because the slave never counted it.
				if (masterUnchanged) {
					if (sawSameId) {
						survivors.Add(slaveE);
					}
				}
				else {
					survivors.Add(masterE);
					if (sawSameId) {
						if (_trackChanges && !ReferenceEquals(masterEntity, slaveE.Value)) {
							RecordUpdated(masterEntity, slaveE.Value);
						}
					}
					else {
						// A changed master entity absent from the slave is new relative to the
						// slave's count.
						added++;
						if (_trackChanges) {
							RecordAdded(masterEntity);
						}
					}
				}
			}

			// slave entities the master doesn't hold
			foreach (var (id, slaveE) in slaveEntities) {
				if (!masterEntities.ContainsKey(id)) {
					// The master doesn't hold this key in the slot, so a base-known key means the
					// master deleted it.
					if (TryGetBaseValue(slaveE.Key, out _)) {
						// known to the base => the master deleted it
						removed++;
						if (_trackChanges) {
							RecordRemoved(slaveE.Value);
						}
					}
					else {
						// not in the base => the slave added it, keep it
						survivors.Add(slaveE);
					}
				}
			}

			// Both bits are cleared first, because the slot may turn from a group into a plain
			// entry or become empty.
			newDataMap &= ~bitmask;
			newCollisionMap &= ~bitmask;
			AppendSurvivors(survivors, bitmask, ref newDataMap, ref newCollisionMap, ref newEntries);
		}

		/// <summary>
		/// Appends the survivors of a slot to the merged node's entries: zero survivors leave the slot empty,
		/// one survivor is appended as a plain entry, several are packed into a collision group.
		/// </summary>
		/// <param name="survivors">Surviving entries of the slot.</param>
		private static void AppendSurvivors(
			List<CopyOnWriteDictionary<Guid, Entity>.Entry> survivors,
			uint bitmask,
			ref uint newDataMap,
			ref uint newCollisionMap,
			ref GrowArray<CopyOnWriteDictionary<Guid, Entity>.Entry> newEntries)
		{
			if (survivors == null || survivors.Count == 0) {
				return;
			}
			if (survivors.Count == 1) {
				newEntries.Add(survivors[0]);
				newDataMap |= bitmask;
			}
			else {
				// The group is stored under its first survivor's key.
				newEntries.Add(new CopyOnWriteDictionary<Guid, Entity>.Entry(survivors[0].Key, survivors.ToArray()));
				newCollisionMap |= bitmask;
			}
		}

		private static void CollectEntriesByKey(in CopyOnWriteDictionary<Guid, Entity>.Entry entry, bool isCollision, Dictionary<Guid, CopyOnWriteDictionary<Guid, Entity>.Entry> target)
		{
			if (isCollision) {
				foreach (var collisionEntry in entry.AsCollision()) {
					// Keyed by entity id, so a repeated id keeps only the last entry.
					target[collisionEntry.Value.Id] = collisionEntry;
				}
			}
			else {
				target[entry.Value.Id] = entry;
			}
		}

		/// <summary>
		/// True when the slave slot holds a plain entry with the same hash as the master entry but a different entity.
		/// </summary>
		private static bool SlotHoldsIndivisibleKeys(in CopyOnWriteDictionary<Guid, Entity>.Entry masterEntry, CopyOnWriteDictionary<Guid, Entity>.Node slave, uint bitmask)
		{
			if (!slave.IsData(bitmask)) {
				return false;
			}
			var slaveEntry = slave.GetEntry(bitmask);
			// A different id with the same hash cannot be split by going deeper.
			return slaveEntry.Key.Hash == masterEntry.Key.Hash && slaveEntry.Value.Id != masterEntry.Value.Id;
		}

		/// <summary>
		/// True when the slave slot holds a different entity than the master entry and the base doesn't know the slave's key,
		/// so the slave's entity is new and survives next to the master's.
		/// </summary>
		private readonly bool SlaveKeyOutlivesMasterEntry(in CopyOnWriteDictionary<Guid, Entity>.Entry masterEntry, CopyOnWriteDictionary<Guid, Entity>.Node slave, uint bitmask)
		{
			var slaveEntry = slave.GetEntry(bitmask);
			if (slaveEntry.Value.Id == masterEntry.Value.Id) {
				return false;
			}
			// A key unknown to the base was added by the slave.
			return !TryGetBaseValue(slaveEntry.Key, out _);
		}

		/// <summary>
		/// Entries are re-added at the deeper shift, so they land in the slots that level uses.
		/// </summary>
		private static CopyOnWriteDictionary<Guid, Entity>.Node PromoteEntryToSubNode(in CopyOnWriteDictionary<Guid, Entity>.Entry entry, bool isCollision, int shift, uint ownerId)
		{
			var node = CopyOnWriteDictionary<Guid, Entity>.Node.EmptyNode;
			if (isCollision) {
				foreach (var collisionEntry in entry.AsCollision()) {
					node = node.Add(collisionEntry.Key, collisionEntry.Value, shift, out _, ownerId);
				}
			}
			else {
				node = node.Add(entry.Key, entry.Value, shift, out _, ownerId);
			}
			return node;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static int CountEntriesInEntry(in CopyOnWriteDictionary<Guid, Entity>.Entry entry, bool isCollision) => isCollision ? entry.AsCollision().Length : 1;

		/// <summary>
		/// The base is a root node, so lookups always start at shift 0.
		/// </summary>
		private readonly bool TryGetBaseValue(in CopyOnWriteDictionary<Guid, Entity>.KeyHash key, out Entity value) => _base.TryGetValue(key, 0, out value);

		/// <summary>
		/// Rebuilds a slave-only sub-trie without the entries the master deleted.
		/// </summary>
		/// <returns>A node with undeleted entries only; empty node when all slave entries were deleted</returns>
		private readonly CopyOnWriteDictionary<Guid, Entity>.Node KeepUndeletedEntries(
			CopyOnWriteDictionary<Guid, Entity>.Node node,
			int shift,
			ref int removed,
			uint ownerId)
		{
			uint newDataMap = 0, newCollisionMap = 0, newNodeMap = 0;
			var newEntries = new GrowArray<CopyOnWriteDictionary<Guid, Entity>.Entry>();
			var newChildren = new GrowArray<CopyOnWriteDictionary<Guid, Entity>.Node>();
			uint bit = 1u;
			// Every slot is visited, because a slave-only sub-trie has no master counterpart to
			// skip against.
			for (int i = 0; i < 32; i++, bit <<= 1) {
				if (node.IsData(bit) || node.IsCollision(bit)) {
					// bit is set in either data map or collision map
					var entry = node.GetEntry(bit);
					KeepOrDropSlaveEntry(in entry, node.IsCollision(bit), bit, ref removed, ref newDataMap, ref newCollisionMap, ref newEntries);
					continue;
				}
				if (node.IsNode(bit)) {
					var child = node.GetNode(bit);
					var merged = KeepUndeletedEntries(child, shift + BitsPerLevel, ref removed, ownerId);
					if (!merged.IsEmpty) {
						newChildren.Add(merged);
						newNodeMap |= bit;
					}
				}
			}
			// The shared empty node is returned so callers can test IsEmpty instead of null.
			if (newDataMap == 0 && newCollisionMap == 0 && newNodeMap == 0) {
				return CopyOnWriteDictionary<Guid, Entity>.Node.EmptyNode;
			}
			return new CopyOnWriteDictionary<Guid, Entity>.Node(
				newDataMap,
				newNodeMap,
				newCollisionMap,
				newEntries.Data,
				ownerId,
				newChildren.Data,
				ownerId);
		}

		/// <summary>
		/// Keeps or drops the slave's own slot entry by <see cref="WasDeletedByMaster"/>: counts and records the removals and,
		/// for a collision group, keeps the survivors in encounter order.
		/// </summary>
		private readonly void KeepOrDropSlaveEntry(
			in CopyOnWriteDictionary<Guid, Entity>.Entry slaveEntry,
			bool slaveHasCollision,
			uint bitmask,
			ref int removed,
			ref uint newDataMap,
			ref uint newCollisionMap,
			ref GrowArray<CopyOnWriteDictionary<Guid, Entity>.Entry> newEntries)
		{
			if (!slaveHasCollision) {
				if (WasDeletedByMaster(slaveEntry)) {
					removed++;
					if (_trackChanges) {
						RecordRemoved(slaveEntry.Value);
					}
					return;
				}
				newEntries.Add(slaveEntry);
				newDataMap |= bitmask;
				return;
			}
			// collision group
			var slaveCollision = slaveEntry.AsCollision();
			List<CopyOnWriteDictionary<Guid, Entity>.Entry> survivors = null;
			foreach (var collisionEntry in slaveCollision) {
				if (WasDeletedByMaster(collisionEntry)) {
					removed++;
					if (_trackChanges) {
						RecordRemoved(collisionEntry.Value);
					}
				}
				else {
					// Allocated only on the first survivor. AppendSurvivors treats null as no
					// survivors.
					survivors ??= [];
					survivors.Add(collisionEntry);
				}
			}
			// Zero survivors leave the slot empty, one becomes a plain entry, and several form a
			// group.
			AppendSurvivors(survivors, bitmask, ref newDataMap, ref newCollisionMap, ref newEntries);
		}

		/// <summary>
		/// Records the entity (or every member of a collision group) as added.
		/// </summary>
		/// <param name="entry">Entry.</param>
		/// <param name="isCollision">If set to <c>true</c> is collision.</param>
		private readonly void CollectAddedEntries(in CopyOnWriteDictionary<Guid, Entity>.Entry entry, bool isCollision)
		{
			if (isCollision) {
				foreach (var collisionEntry in entry.AsCollision()) {
					RecordAdded(collisionEntry.Value);
				}
			}
			else {
				RecordAdded(entry.Value);
			}
		}

		/// <summary>
		/// Records the differences between the master's and the slave's entries of a slot as added, updated and removed entities.
		/// </summary>
		private readonly void CollectUpdatedEntries(
			in CopyOnWriteDictionary<Guid, Entity>.Entry masterEntry,
			bool masterIsCollision,
			in CopyOnWriteDictionary<Guid, Entity>.Entry slaveEntry,
			bool slaveIsCollision)
		{
			// single-single: a matched entity with a different instance is an update, the same instance is silent;
			// different entities mean the master's was added and the slave's removed
			if (!masterIsCollision && !slaveIsCollision) {
				var m = masterEntry.Value;
				var s = slaveEntry.Value;
				// The same id with a different instance is an update; the same instance is silent.
				if (m.Id == s.Id) {
					if (!ReferenceEquals(m, s)) {
						RecordUpdated(m, s);
					}
				}
				else {
					RecordAdded(m);
					RecordRemoved(s);
				}
				return;
			}
			// a collision group on either side: reconcile by entity id
			var slaveEntities = new Dictionary<Guid, Entity>();
			CollectEntryEntitiesToDict(slaveEntry, slaveIsCollision, slaveEntities);

			if (masterIsCollision) {
				foreach (var masterCollisionEntry in masterEntry.AsCollision()) {
					ProcessMasterVsSlaveMap(masterCollisionEntry.Value, slaveEntities);
				}
			}
			else {
				ProcessMasterVsSlaveMap(masterEntry.Value, slaveEntities);
			}

			// Slave entities no master entity matched are reported as removed.
			foreach (var slaveEntity in slaveEntities.Values) {
				RecordRemoved(slaveEntity);
			}
		}

		private readonly void ProcessMasterVsSlaveMap(Entity masterEntity, Dictionary<Guid, Entity> slaveMap)
		{
			// Matched entities are removed from the map, so only slave-only entities remain
			// afterwards.
			if (slaveMap.Remove(masterEntity.Id, out var slaveEntity)) {
				if (!ReferenceEquals(masterEntity, slaveEntity)) {
					RecordUpdated(masterEntity, slaveEntity);
				}
			}
			else {
				RecordAdded(masterEntity);
			}
		}

		/// <summary>
		/// Collects every entity of a sub-trie into the dictionary by id.
		/// </summary>
		internal static void CollectNodeEntitiesToDict(CopyOnWriteDictionary<Guid, Entity>.Node node, Dictionary<Guid, Entity> dict)
		{
			// Entries are collected before sub-nodes. A repeated id keeps the value seen last.
			uint entryBits = node.DataMap | node.CollisionMap;
			uint bit = 1u;
			for (int i = 0; i < 32 && entryBits != 0; i++, bit <<= 1) {
				if ((entryBits & bit) != 0) {
					entryBits ^= bit;
					var entry = node.GetEntry(bit);
					CollectEntryEntitiesToDict(entry, node.IsCollision(bit), dict);
				}
			}
			uint nodeBits = node.NodeMap;
			bit = 1u;
			for (int i = 0; i < 32 && nodeBits != 0; i++, bit <<= 1) {
				if ((nodeBits & bit) != 0) {
					nodeBits ^= bit;
					CollectNodeEntitiesToDict(node.GetNode(bit), dict);
				}
			}
		}

		/// <summary>
		/// Adds the entity (or every member of a collision group) to the per-entity dictionary by id.
		/// </summary>
		internal static void CollectEntryEntitiesToDict(in CopyOnWriteDictionary<Guid, Entity>.Entry entry, bool isCollision, Dictionary<Guid, Entity> dict)
		{
			if (isCollision) {
				var entries = entry.AsCollision();
				for (int i = 0; i < entries.Length; i++) {
					var entity = entries[i].Value;
					dict[entity.Id] = entity;
				}
			}
			else {
				var entity = entry.Value;
				dict[entity.Id] = entity;
			}
		}
	}
}
