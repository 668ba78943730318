using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Internal.Collections;

/// <summary>
/// A resizable array for filling without LINQ allocations.
/// </summary>
internal ref struct GrowArray<T>
{
    private T[] _array;
    private int _count;


    public readonly int Count => _count;
    /// <summary>
    /// The backing array may be longer than Count; only the first Count slots hold items.
    /// </summary>
    public readonly T[] Data => _array;

    public GrowArray()
    {
        _array = Array.Empty<T>();
        _count = 0;
    }

    public void Add(in T item)
    {
        // Capacity grows 0, 4, 8, 16. For example, the fifth Add copies 4 items into a new 8-slot
        // array.
        if (_count == _array.Length)
        {
            // double the array size
            var newArray = new T[_array.Length == 0 ? 4 : _array.Length * 2];
            _array.AsSpan().CopyTo(newArray);
            _array = newArray;
        }

        _array[_count++] = item;
    }
}
