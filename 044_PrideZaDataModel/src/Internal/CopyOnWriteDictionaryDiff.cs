using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Internal;

/// <summary>
/// Finds the difference between two structurally shared versions of a <see cref="CopyOnWriteDictionary{TKey, TValue}"/>.
/// </summary>
/// <remarks>
/// A subtree of the dictionary is replaced whenever one of its entries changes, so a subtree that is the same object in both versions holds nothing that differs.
/// The traversal skips it, which is what makes the cost proportional to what changed rather than to the whole dictionary.
/// </remarks>
internal static class CopyOnWriteDictionaryDiff
{
    /// <summary>
    /// Collects the keys of the entities that differ between two versions of a dictionary into <paramref name="written"/> and <paramref name="removed"/>.
    /// </summary>
    public static void Collect(
        CopyOnWriteDictionary<Guid, Entity>.Node current,
        CopyOnWriteDictionary<Guid, Entity>.Node previous,
        List<Guid> written,
        List<Guid> removed)
    {
        // A node that is the same object in both versions holds no difference, and skipping it is
        // what keeps the cost tied to the change.
        if (ReferenceEquals(current, previous))
        {
            return;
        }
        // The union of both versions' bitmaps ensures that slots filled in only one version, which
        // are additions or removals, are still visited.
        uint occupied = Occupied(current) | Occupied(previous);
        uint bitmask = 1;
        // Each node has 32 slots, one bit each, and the loop ends early once every occupied bit
        // has been cleared.
        for (int i = 0; i < 32 && occupied != 0; i++)
        {
            if ((occupied & bitmask) != 0)
            {
                occupied &= ~bitmask;
                if (current.IsNode(bitmask) && previous.IsNode(bitmask))
                {
                    Collect(current.GetNode(bitmask), previous.GetNode(bitmask), written, removed);
                }
                // A collision group has no value of its own to compare, so its slot is always
                // compared entity by entity.
                else if (!(HoldsEntry(current, bitmask) && HoldsEntry(previous, bitmask))
                    || current.IsCollision(bitmask) || previous.IsCollision(bitmask)
                    || current.GetEntry(bitmask).Value != previous.GetEntry(bitmask).Value)
                {
                    CollectSlot(SlotEntities(current, bitmask), SlotEntities(previous, bitmask), written, removed);
                }
            }

            bitmask <<= 1;
        }
    }

    private static void CollectSlot(
        Dictionary<Guid, Entity> now,
        Dictionary<Guid, Entity> before,
        List<Guid> written,
        List<Guid> removed)
    {
        foreach (var (key, value) in now)
        {
            // Comparison is by reference, so a replaced entity object counts as written even when
            // its content is equal.
            if (!before.TryGetValue(key, out var previous) || !ReferenceEquals(value, previous))
            {
                written.Add(key);
            }
        }

        foreach (Guid key in before.Keys)
        {
            if (!now.ContainsKey(key))
            {
                removed.Add(key);
            }
        }
    }

    private static uint Occupied(CopyOnWriteDictionary<Guid, Entity>.Node node) =>
        node.DataMap | node.CollisionMap | node.NodeMap;

    private static bool HoldsEntry(CopyOnWriteDictionary<Guid, Entity>.Node node, uint bitmask) =>
        node.IsData(bitmask) || node.IsCollision(bitmask);

    /// <summary>
    /// An empty slot yields an empty dictionary, so every key on the other side is reported as
    /// written or removed.
    /// </summary>
    private static Dictionary<Guid, Entity> SlotEntities(CopyOnWriteDictionary<Guid, Entity>.Node node, uint bitmask)
    {
        var entities = new Dictionary<Guid, Entity>();
        if (node.IsNode(bitmask))
        {
            CopyOnWriteDictionaryMerger.CollectNodeEntitiesToDict(node.GetNode(bitmask), entities);
        }
        else if (HoldsEntry(node, bitmask))
        {
            var entry = node.GetEntry(bitmask);
            CopyOnWriteDictionaryMerger.CollectEntryEntitiesToDict(in entry, node.IsCollision(bitmask), entities);
        }
        return entities;
    }
}
