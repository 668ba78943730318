/*
 * Stores items in pages of a power-of-two length, so an index splits into a page number (high
 * bits) and a slot (low bits) with no division. The first page starts at 4 items and doubles in
 * place until it reaches the full page length; after that, each growth adds a whole new page.
 * Clear empties the list but keeps a chosen number of pages allocated for reuse.
 */
using System.Collections;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Buffers.Binary;

namespace PrideZa.Common.Renderer.Core;

/// <summary> A list in pages of at most 64 KiB each, to avoid the Large Object Heap. </summary>
internal sealed class PagedList<T> : IReadOnlyList<T> where T : struct
{
    const int FirstPageLength = 4;
    const int PageBytes = 65536;

    /// <summary>
    /// Full page length is the largest power of two that fits in 64 KiB, but never below 4. For
    /// example, a 16-byte T gives 65536 / 16 = 4096, so the shift is 12 and the mask is 4095.
    /// </summary>
    static readonly int PageShift =
        BitOperations.Log2((uint)Math.Max(FirstPageLength, PageBytes / Unsafe.SizeOf<T>()));

    static readonly int PageMask = (1 << PageShift) - 1;

    int _pageCount;
    int _capacity;

    public int Count { get; private set; }

    T[][] _pages = [];

    public ref T this[int index]
    {
        get
        {
            // Casting to uint makes a negative index wrap to a huge value, so one comparison
            // rejects both negative and too-large indices.
            ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual((uint)index, (uint)Count, nameof(index));
            return ref _pages[index >> PageShift][index & PageMask];
        }
    }

    T IReadOnlyList<T>.this[int index] => this[index];

    public void Add(in T item)
    {
        if (Count == _capacity) Grow();
        int i = Count++;
        _pages[i >> PageShift][i & PageMask] = item;
    }

    /// <summary> Clears the list, keeping enough pages allocated to hold <paramref name="keepCapacity"/> items. </summary>
    public void Clear(int keepCapacity)
    {
        // Rounds keepCapacity up to whole pages, keeping at least one. With 4096-item pages, a
        // keepCapacity of 5000 gives (5000 + 4095) >> 12 = 2 pages.
        int keep = Math.Max(1, keepCapacity + PageMask >> PageShift);

        // Zeroes only the slots that held items, and only in the pages that are kept.
        for (int i = 0; i < Math.Min(_pageCount, keep) && i << PageShift < Count; i++)
            Array.Clear(_pages[i], 0, Math.Min(_pages[i].Length, Count - (i << PageShift)));

        Count = 0;

        // Dropping the references to the surplus pages lets them be collected.
        for (int i = keep; i < _pageCount; i++) _pages[i] = null!;
        if (_pageCount > keep)
        {
            _pageCount = keep;
            // The last page may fall short of the full page length.
            _capacity = (keep - 1 << PageShift) + _pages[keep - 1].Length;
        }
    }

    public Enumerator GetEnumerator() => new(this);

    IEnumerator<T> IEnumerable<T>.GetEnumerator()
    {
        for (int i = 0; i < Count; i++) yield return this[i];
    }

    IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<T>)this).GetEnumerator();

    void Grow()
    {
        // A lone first page is grown in place, by doubling up to the full page length, until it is
        // full.
        if (_pageCount == 1 && _pages[0].Length <= PageMask)
        {
            Array.Resize(ref _pages[0], Math.Min(PageMask + 1, 2 * _pages[0].Length));
            _capacity = _pages[0].Length;
            return;
        }

        // The page table grows by doubling, starting at 4 entries.
        if (_pageCount == _pages.Length)
            Array.Resize(ref _pages, Math.Max(4, 2 * _pages.Length));

        int pageLength = _pageCount == 0 ? FirstPageLength : PageMask + 1;
        _pages[_pageCount++] = new T[pageLength];
        _capacity += pageLength;
    }

    /// <summary>
    /// Because this is a struct enumerator, foreach over a PagedList allocates nothing. Each
    /// Current read goes through the bounds-checked indexer.
    /// </summary>
    public struct Enumerator(PagedList<T> list)
    {
        PagedList<T> _list = list;
        int _index = -1;

        public readonly T Current => _list[_index];

        public bool MoveNext() => ++_index < _list.Count;
    }
}
