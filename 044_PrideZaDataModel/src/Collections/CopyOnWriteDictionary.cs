using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;

namespace PrideZa.DataModel.Collections;

/// <summary>
/// Hands out the owner ids of <see cref="CopyOnWriteDictionary{TKey, TValue}"/>s; 0 is never handed out.
/// </summary>
internal static class CopyOnWriteOwnerIds
{
    private static int _last;

    public static uint Next() => (uint)Interlocked.Increment(ref _last);
}

/// <summary>
/// A mutable dictionary whose <see cref="Fork"/> is free: the two sides share their trie (a hash
/// array mapped trie of 32-way nodes), and a write copies only the path to what it changes, so the
/// other side never sees it.
/// </summary>
/// <remarks>
/// <para>Each node level takes 5 bits of the key's hash, lowest first. A slot holds a data entry,
/// a collision group (entries whose hashes agree at every level down to here), or a sub-node.
/// Nodes are never changed once built, so a subtree that is the same object in two versions holds
/// the same entries.</para>
/// <para>The owner id names the version: a fork starts with the id of the dictionary it was forked
/// from, and whichever side writes first after a fork takes a new one. Two dictionaries with one
/// owner id therefore hold the same entries.</para>
/// </remarks>
internal sealed class CopyOnWriteDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    where TKey : notnull
{
    private const int BitsPerLevel = 5;

    /// <summary>
    /// Set when the trie may be shared with a fork: the next write takes a new owner id.
    /// </summary>
    private bool _frozen;

    public CopyOnWriteDictionary()
        : this(Node.EmptyNode, 0, AllocateOwnerId(), frozen: false, baseRoot: null)
    {
    }

    public CopyOnWriteDictionary(Node root, int count, uint ownerId, bool frozen, Node? baseRoot)
    {
        Root = root;
        Count = count;
        OwnerId = ownerId;
        _frozen = frozen;
        BaseRoot = baseRoot;
    }

    /// <summary>The trie holding the entries.</summary>
    public Node Root { get; private set; }

    /// <summary>
    /// The root of the dictionary this one was forked from, as it was at the fork; null for a
    /// dictionary that was not forked from another.
    /// </summary>
    public Node? BaseRoot { get; }

    public int Count { get; private set; }

    /// <summary>The version of the entries; see the remarks of the class.</summary>
    public uint OwnerId { get; private set; }

    /// <summary>A read-only dictionary refuses every write.</summary>
    public bool IsReadOnly { get; private init; }

    public static uint AllocateOwnerId() => CopyOnWriteOwnerIds.Next();

    /// <summary>
    /// A dictionary holding the same entries, whose <see cref="BaseRoot"/> is this one's root now.
    /// Writes on either side stay on that side.
    /// </summary>
    public CopyOnWriteDictionary<TKey, TValue> Fork(bool asReadOnly)
    {
        _frozen = true;
        return new CopyOnWriteDictionary<TKey, TValue>(Root, Count, OwnerId, frozen: true, baseRoot: Root)
        {
            IsReadOnly = asReadOnly,
        };
    }

    public bool TryGetValue(in TKey key, [MaybeNullWhen(false)] out TValue value)
        => Root.TryGetValue(new KeyHash(in key), 0, out value);

    /// <summary>Adds the key, or replaces its value.</summary>
    public void Set(in TKey key, TValue value)
    {
        uint ownerId = PrepareWrite();
        Root = Root.Add(new KeyHash(in key), value, 0, out bool added, ownerId);
        if (added)
        {
            Count++;
        }
    }

    /// <summary>Removes the key; false when it was absent.</summary>
    public bool Remove(in TKey key)
    {
        uint ownerId = PrepareWrite();
        Root = Root.Remove(new KeyHash(in key), 0, out bool removed, ownerId);
        if (removed)
        {
            Count--;
        }

        return removed;
    }

    /// <summary>
    /// Enumerates the entries of the trie as it is when enumeration starts; later writes do not
    /// show.
    /// </summary>
    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => Enumerate(Root).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    private uint PrepareWrite()
    {
        if (IsReadOnly)
        {
            throw new InvalidOperationException("The dictionary is read-only.");
        }

        if (_frozen)
        {
            OwnerId = AllocateOwnerId();
            _frozen = false;
        }

        return OwnerId;
    }

    private static IEnumerable<KeyValuePair<TKey, TValue>> Enumerate(Node node)
    {
        uint bit = 1u;
        for (int i = 0; i < 32; i++, bit <<= 1)
        {
            if (node.IsData(bit))
            {
                Entry entry = node.GetEntry(bit);
                yield return new KeyValuePair<TKey, TValue>(entry.Key.Key, entry.Value);
            }
            else if (node.IsCollision(bit))
            {
                foreach (Entry entry in node.GetEntry(bit).AsCollision())
                {
                    yield return new KeyValuePair<TKey, TValue>(entry.Key.Key, entry.Value);
                }
            }
            else if (node.IsNode(bit))
            {
                foreach (KeyValuePair<TKey, TValue> pair in Enumerate(node.GetNode(bit)))
                {
                    yield return pair;
                }
            }
        }
    }

    /// <summary>The slot bit of a hash at the level that consumes it from <paramref name="shift"/>.</summary>
    private static uint BitFor(int hash, int shift) => 1u << (int)(((uint)hash >> shift) & 31u);

    /// <summary>A key with its hash, computed once.</summary>
    public readonly struct KeyHash
    {
        public KeyHash(in TKey key)
        {
            Key = key;
            Hash = EqualityComparer<TKey>.Default.GetHashCode(key);
        }

        public TKey Key { get; }

        public int Hash { get; }

        public bool Matches(in KeyHash other)
            => Hash == other.Hash && EqualityComparer<TKey>.Default.Equals(Key, other.Key);
    }

    /// <summary>
    /// A slot's content: one key and its value, or a collision group of entries stored under the
    /// key of its first.
    /// </summary>
    public readonly struct Entry
    {
        private readonly Entry[]? _collision;

        public Entry(KeyHash key, TValue value)
        {
            Key = key;
            Value = value;
            _collision = null;
        }

        public Entry(KeyHash key, Entry[] collision)
        {
            Key = key;
            Value = default!;
            _collision = collision;
        }

        public KeyHash Key { get; }

        /// <summary>The value of a data entry; default for a collision group.</summary>
        public TValue Value { get; }

        /// <summary>The entries of a collision group.</summary>
        public Entry[] AsCollision()
            => _collision ?? throw new InvalidOperationException("The entry is not a collision group.");
    }

    /// <summary>
    /// A trie node. Its entries are kept in the order of their slot bits over the data and collision
    /// maps, its sub-nodes in the order of theirs over the node map; the arrays may be longer than
    /// the maps say.
    /// </summary>
    public sealed class Node
    {
        public static readonly Node EmptyNode = new(0u, 0u, 0u, [], 0u, [], 0u);

        private readonly Entry[] _entries;
        private readonly Node[] _children;

        public Node(uint dataMap, uint nodeMap, uint collisionMap, Entry[] entries, uint ownerId, Node[] children, uint childrenOwnerId)
        {
            DataMap = dataMap;
            NodeMap = nodeMap;
            CollisionMap = collisionMap;
            _entries = entries;
            _children = children;
            // A node built by two owners belongs to neither.
            OwnerId = ownerId == childrenOwnerId ? ownerId : 0u;
        }

        public uint DataMap { get; }

        public uint NodeMap { get; }

        public uint CollisionMap { get; }

        /// <summary>The owner id of the dictionary that built the node.</summary>
        public uint OwnerId { get; }

        public bool IsEmpty => (DataMap | NodeMap | CollisionMap) == 0u;

        public bool IsData(uint bit) => (DataMap & bit) != 0u;

        public bool IsCollision(uint bit) => (CollisionMap & bit) != 0u;

        public bool IsNode(uint bit) => (NodeMap & bit) != 0u;

        public Entry GetEntry(uint bit) => _entries[EntryIndex(bit)];

        public Node GetNode(uint bit) => _children[NodeIndex(bit)];

        private int EntryCount => BitOperations.PopCount(DataMap | CollisionMap);

        private int NodeCount => BitOperations.PopCount(NodeMap);

        private int EntryIndex(uint bit) => BitOperations.PopCount((DataMap | CollisionMap) & (bit - 1u));

        private int NodeIndex(uint bit) => BitOperations.PopCount(NodeMap & (bit - 1u));

        /// <summary>Looks the key up in this node, which sits at the level of <paramref name="shift"/>.</summary>
        public bool TryGetValue(in KeyHash key, int shift, [MaybeNullWhen(false)] out TValue value)
        {
            Node node = this;
            while (true)
            {
                uint bit = BitFor(key.Hash, shift);
                if (node.IsNode(bit))
                {
                    node = node.GetNode(bit);
                    shift += BitsPerLevel;
                    continue;
                }

                if (node.IsData(bit))
                {
                    Entry entry = node.GetEntry(bit);
                    if (entry.Key.Matches(in key))
                    {
                        value = entry.Value;
                        return true;
                    }
                }
                else if (node.IsCollision(bit))
                {
                    foreach (Entry entry in node.GetEntry(bit).AsCollision())
                    {
                        if (entry.Key.Matches(in key))
                        {
                            value = entry.Value;
                            return true;
                        }
                    }
                }

                value = default;
                return false;
            }
        }

        /// <summary>
        /// This node with the key set to the value, as a new node; this one is left as it was.
        /// <paramref name="added"/> tells whether the key is new.
        /// </summary>
        public Node Add(in KeyHash key, TValue value, int shift, out bool added, uint ownerId)
        {
            uint bit = BitFor(key.Hash, shift);
            if (IsNode(bit))
            {
                Node child = GetNode(bit);
                return WithChild(bit, child.Add(in key, value, shift + BitsPerLevel, out added, ownerId), ownerId);
            }

            if (IsData(bit))
            {
                Entry existing = GetEntry(bit);
                if (existing.Key.Matches(in key))
                {
                    added = false;
                    return WithEntry(bit, new Entry(existing.Key, value), isCollision: false, ownerId);
                }

                added = true;
                if (existing.Key.Hash == key.Hash)
                {
                    // Equal hashes never split at a deeper level: the two share the slot.
                    return WithEntry(bit, new Entry(existing.Key, [existing, new Entry(key, value)]), isCollision: true, ownerId);
                }

                Node pushed = EmptyNode
                    .Add(existing.Key, existing.Value, shift + BitsPerLevel, out _, ownerId)
                    .Add(in key, value, shift + BitsPerLevel, out _, ownerId);
                return EntryToChild(bit, pushed, ownerId);
            }

            if (IsCollision(bit))
            {
                Entry[] group = GetEntry(bit).AsCollision();
                bool sameHash = true;
                for (int i = 0; i < group.Length; i++)
                {
                    if (group[i].Key.Matches(in key))
                    {
                        added = false;
                        Entry[] replaced = (Entry[])group.Clone();
                        replaced[i] = new Entry(group[i].Key, value);
                        return WithEntry(bit, new Entry(replaced[0].Key, replaced), isCollision: true, ownerId);
                    }

                    sameHash &= group[i].Key.Hash == key.Hash;
                }

                added = true;
                if (sameHash)
                {
                    Entry[] grown = new Entry[group.Length + 1];
                    group.CopyTo(grown, 0);
                    grown[group.Length] = new Entry(key, value);
                    return WithEntry(bit, new Entry(grown[0].Key, grown), isCollision: true, ownerId);
                }

                // A group whose hashes differ from the new key's is laid out again one level
                // deeper, where they part.
                Node pushed = EmptyNode;
                foreach (Entry entry in group)
                {
                    pushed = pushed.Add(entry.Key, entry.Value, shift + BitsPerLevel, out _, ownerId);
                }

                return EntryToChild(bit, pushed.Add(in key, value, shift + BitsPerLevel, out _, ownerId), ownerId);
            }

            added = true;
            return InsertEntry(bit, new Entry(key, value), ownerId);
        }

        /// <summary>
        /// This node without the key, as a new node; this same node when the key is absent.
        /// </summary>
        public Node Remove(in KeyHash key, int shift, out bool removed, uint ownerId)
        {
            uint bit = BitFor(key.Hash, shift);
            if (IsNode(bit))
            {
                Node child = GetNode(bit);
                Node shrunk = child.Remove(in key, shift + BitsPerLevel, out removed, ownerId);
                if (!removed)
                {
                    return this;
                }

                if (shrunk.IsEmpty)
                {
                    return WithoutChild(bit, ownerId);
                }

                // A sub-node left with a single slot of entries moves them up into this slot.
                if (shrunk.NodeMap == 0u && BitOperations.PopCount(shrunk.DataMap | shrunk.CollisionMap) == 1)
                {
                    return ChildToEntry(bit, shrunk._entries[0], shrunk.CollisionMap != 0u, ownerId);
                }

                return WithChild(bit, shrunk, ownerId);
            }

            if (IsData(bit))
            {
                removed = GetEntry(bit).Key.Matches(in key);
                return removed ? WithoutEntry(bit, ownerId) : this;
            }

            if (IsCollision(bit))
            {
                Entry[] group = GetEntry(bit).AsCollision();
                KeyHash sought = key;
                int index = Array.FindIndex(group, entry => entry.Key.Matches(in sought));
                if (index < 0)
                {
                    removed = false;
                    return this;
                }

                removed = true;
                Entry[] rest = new Entry[group.Length - 1];
                Array.Copy(group, 0, rest, 0, index);
                Array.Copy(group, index + 1, rest, index, group.Length - index - 1);
                return rest.Length == 1
                    ? WithEntry(bit, rest[0], isCollision: false, ownerId)
                    : WithEntry(bit, new Entry(rest[0].Key, rest), isCollision: true, ownerId);
            }

            removed = false;
            return this;
        }

        private Entry[] CopyEntries(int extra)
        {
            Entry[] copy = new Entry[EntryCount + extra];
            Array.Copy(_entries, copy, Math.Min(EntryCount, copy.Length));
            return copy;
        }

        private Node[] CopyChildren(int extra)
        {
            Node[] copy = new Node[NodeCount + extra];
            Array.Copy(_children, copy, Math.Min(NodeCount, copy.Length));
            return copy;
        }

        private Node WithEntry(uint bit, Entry entry, bool isCollision, uint ownerId)
        {
            Entry[] entries = CopyEntries(0);
            entries[EntryIndex(bit)] = entry;
            uint dataMap = isCollision ? DataMap & ~bit : DataMap | bit;
            uint collisionMap = isCollision ? CollisionMap | bit : CollisionMap & ~bit;
            return new Node(dataMap, NodeMap, collisionMap, entries, ownerId, CopyChildren(0), ownerId);
        }

        private Node InsertEntry(uint bit, Entry entry, uint ownerId)
        {
            int index = EntryIndex(bit);
            Entry[] entries = new Entry[EntryCount + 1];
            Array.Copy(_entries, 0, entries, 0, index);
            entries[index] = entry;
            Array.Copy(_entries, index, entries, index + 1, EntryCount - index);
            return new Node(DataMap | bit, NodeMap, CollisionMap, entries, ownerId, CopyChildren(0), ownerId);
        }

        private Node WithoutEntry(uint bit, uint ownerId)
        {
            int index = EntryIndex(bit);
            Entry[] entries = new Entry[EntryCount - 1];
            Array.Copy(_entries, 0, entries, 0, index);
            Array.Copy(_entries, index + 1, entries, index, EntryCount - index - 1);
            return new Node(DataMap & ~bit, NodeMap, CollisionMap & ~bit, entries, ownerId, CopyChildren(0), ownerId);
        }

        private Node WithChild(uint bit, Node child, uint ownerId)
        {
            if (ReferenceEquals(child, GetNode(bit)))
            {
                return this;
            }

            Node[] children = CopyChildren(0);
            children[NodeIndex(bit)] = child;
            return new Node(DataMap, NodeMap, CollisionMap, CopyEntries(0), ownerId, children, ownerId);
        }

        private Node WithoutChild(uint bit, uint ownerId)
        {
            int index = NodeIndex(bit);
            Node[] children = new Node[NodeCount - 1];
            Array.Copy(_children, 0, children, 0, index);
            Array.Copy(_children, index + 1, children, index, NodeCount - index - 1);
            return new Node(DataMap, NodeMap & ~bit, CollisionMap, CopyEntries(0), ownerId, children, ownerId);
        }

        /// <summary>The slot's entry replaced by a sub-node.</summary>
        private Node EntryToChild(uint bit, Node child, uint ownerId)
        {
            int entryIndex = EntryIndex(bit);
            Entry[] entries = new Entry[EntryCount - 1];
            Array.Copy(_entries, 0, entries, 0, entryIndex);
            Array.Copy(_entries, entryIndex + 1, entries, entryIndex, EntryCount - entryIndex - 1);

            int nodeIndex = NodeIndex(bit);
            Node[] children = new Node[NodeCount + 1];
            Array.Copy(_children, 0, children, 0, nodeIndex);
            children[nodeIndex] = child;
            Array.Copy(_children, nodeIndex, children, nodeIndex + 1, NodeCount - nodeIndex);

            return new Node(DataMap & ~bit, NodeMap | bit, CollisionMap & ~bit, entries, ownerId, children, ownerId);
        }

        /// <summary>The slot's sub-node replaced by an entry.</summary>
        private Node ChildToEntry(uint bit, Entry entry, bool isCollision, uint ownerId)
        {
            int nodeIndex = NodeIndex(bit);
            Node[] children = new Node[NodeCount - 1];
            Array.Copy(_children, 0, children, 0, nodeIndex);
            Array.Copy(_children, nodeIndex + 1, children, nodeIndex, NodeCount - nodeIndex - 1);

            uint dataMap = isCollision ? DataMap : DataMap | bit;
            uint collisionMap = isCollision ? CollisionMap | bit : CollisionMap;
            // The entry index is counted over the maps the entry joins.
            int entryIndex = BitOperations.PopCount((dataMap | collisionMap) & (bit - 1u));
            Entry[] entries = new Entry[EntryCount + 1];
            Array.Copy(_entries, 0, entries, 0, entryIndex);
            entries[entryIndex] = entry;
            Array.Copy(_entries, entryIndex, entries, entryIndex + 1, EntryCount - entryIndex);

            return new Node(dataMap, NodeMap & ~bit, collisionMap, entries, ownerId, children, ownerId);
        }
    }
}
