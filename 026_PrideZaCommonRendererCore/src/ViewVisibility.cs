namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// What one view shows of a scene, written by <see cref="SceneVisibility.BeginCull"/>,
/// <see cref="SceneVisibility.CullPart"/> and <see cref="SceneVisibility.EndCull"/>: the instances it draws, each with
/// its level of detail and fade. It keeps the levels of the last cull, so that a step back to finer detail waits for the
/// hysteresis (<see cref="DetailChain"/>), and its volume, so that later changes can be asked whether it would show them.
/// </summary>
/// <remarks>
/// One cull at a time. The parts of a cull write disjoint slots and lists of their own, so they may run on several
/// threads at once.
/// </remarks>
public sealed class ViewVisibility
{
    private readonly List<int> _parts = new();
    private readonly List<PartState> _states = new();
    private readonly VisibleList _list = new();

    /// <summary>Each slot's level in the last cull, <see cref="DetailChain.Dropped"/> when it was not shown.</summary>
    private int[] _levels = [];

    /// <summary>Each slot's level in the cull before, read by the cull under way.</summary>
    private int[] _previous = [];

    /// <summary>How many instances the last cull shows.</summary>
    public int Count => _list.Count;

    /// <summary>The instances the last cull shows, in the order of the tree's parts.</summary>
    public VisibleList Visible => _list;

    /// <summary>Whether the last cull shows the instance in <paramref name="slot"/>.</summary>
    public bool Contains(int slot) => (uint)slot < (uint)_levels.Length && _levels[slot] != DetailChain.Dropped;

    /// <summary>The volume of the last cull; not set before the first.</summary>
    internal ViewVolume Volume { get; private set; }

    /// <summary>The parts <see cref="SceneVisibility.BeginCull"/> split the tree into.</summary>
    internal List<int> Parts => _parts;

    /// <summary>Starts a cull through <paramref name="volume"/> over <paramref name="slots"/> slots.</summary>
    internal void Begin(ViewVolume volume, int slots)
    {
        Volume = volume;
        (_previous, _levels) = (_levels, _previous);
        if (_previous.Length < slots)
        {
            int old = _previous.Length;
            Array.Resize(ref _previous, slots);
            _previous.AsSpan(old).Fill(DetailChain.Dropped);
        }

        if (_levels.Length < slots)
        {
            _levels = new int[slots];
        }

        _levels.AsSpan().Fill(DetailChain.Dropped);
        _list.Clear();
    }

    /// <summary>The level the cull before gave <paramref name="slot"/>.</summary>
    internal int Previous(int slot) => (uint)slot < (uint)_previous.Length ? _previous[slot] : DetailChain.Dropped;

    /// <summary>Records that the cull under way shows <paramref name="slot"/> at <paramref name="level"/>.</summary>
    internal void Record(int slot, int level) => _levels[slot] = level;

    /// <summary>Makes one empty list and traversal stack ready per part.</summary>
    internal void PrepareParts()
    {
        while (_states.Count < _parts.Count)
        {
            _states.Add(new PartState());
        }

        for (int part = 0; part < _parts.Count; part++)
        {
            _states[part].List.Clear();
        }
    }

    /// <summary>The list and traversal stack of one part.</summary>
    internal PartState Part(int part) => _states[part];

    /// <summary>Gathers every part's list into <see cref="Visible"/>.</summary>
    internal void JoinParts()
    {
        _list.Clear();
        for (int part = 0; part < _parts.Count; part++)
        {
            _list.AddRange(_states[part].List);
        }
    }

    /// <summary>Adds an instance another view showed, at the level it showed it, for a cull made of a subset of that view.</summary>
    internal void AddShown(in VisibleInstance instance)
    {
        _levels[instance.Slot] = instance.Level;
        _list.Add(in instance);
    }

    internal sealed class PartState
    {
        public VisibleList List { get; } = new();

        /// <summary>Grown by the traversal when it runs out of room.</summary>
        public int[] Stack = new int[64];
    }
}

/// <summary>One instance a view shows.</summary>
/// <param name="Slot">The instance's slot in the scene (<see cref="SceneChange.Slot"/>).</param>
/// <param name="Level">
/// Which mesh is drawn: 0 for the instance's own <see cref="Instance.Mesh"/>, <c>n</c> for the mesh of step <c>n - 1</c>
/// of its <see cref="Instance.Detail"/> chain.
/// </param>
/// <param name="Fade">The opacity it is drawn with: 1, or less while it fades out as it gets small.</param>
public readonly record struct VisibleInstance(int Slot, int Level, float Fade);

/// <summary>A growable list of the instances a view or a part of its cull shows.</summary>
public sealed class VisibleList
{
    private VisibleInstance[] _items = new VisibleInstance[16];

    /// <summary>How many.</summary>
    public int Count { get; private set; }

    /// <summary>The instances.</summary>
    public ReadOnlySpan<VisibleInstance> Items => _items.AsSpan(0, Count);

    internal void Add(in VisibleInstance item)
    {
        if (Count == _items.Length)
        {
            Array.Resize(ref _items, 2 * _items.Length);
        }

        _items[Count++] = item;
    }

    internal void AddRange(VisibleList other)
    {
        if (Count + other.Count > _items.Length)
        {
            Array.Resize(ref _items, Math.Max(2 * _items.Length, Count + other.Count));
        }

        other.Items.CopyTo(_items.AsSpan(Count));
        Count += other.Count;
    }

    internal void Clear() => Count = 0;
}
