using System.Runtime.CompilerServices;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// A list of values that is addressed by slot index and reuses the slots <see cref="Free">freed</see> - every
/// item stays where it was added, <see cref="PagedList{T}">in a block that never moves</see> once added, no
/// matter how many are added afterwards.
/// </summary>
/// <typeparam name="T">The type of the values.</typeparam>
internal sealed class SlotList<T>
    where T : struct
{
    /// <summary>
    /// The slots <see cref="Free">freed</see> and not yet taken again.
    /// </summary>
    private readonly Stack<int> _free = [];

    /// <summary>
    /// The values, at the slot they were taken at.
    /// </summary>
    private readonly PagedList<T> _items = new();

    /// <conveydoc cref="PagedList{T}.Count"/>
    public int Count => _items.Count;

    /// <conveydoc cref="PagedList{T}.this"/>
    public ref T this[int slot] => ref _items[slot];

    /// <summary>
    /// Gives the next value a slot, reusing one that <see cref="Free">was freed</see>.
    /// </summary>
    public int Take()
    {
        // The most recently freed slot is reused first, and the list only grows when no slot is
        // free. Freed slots still count in Count.
        if (_free.TryPop(out var slot))
        {
            return slot;
        }

        // The new slot is the last index. With three slots taken so far, this returns 3.
        _items.Add(default);
        return Count - 1;
    }

    /// <summary>
    /// Empties a slot, so it holds the default value, and someone else can be given that slot.
    /// </summary>
    /// <param name="slot">The slot - it can be freed at most once, but until it is freed it holds a value.</param>
    public void Free(int slot)
    {
        // Clearing before pushing means a reused slot always starts at the default value. Freeing
        // a slot twice would push it twice and give it to two takers.
        _items[slot] = default;
        _free.Push(slot);
    }
}
