/*
 * Copies arrays through spans, and builds new arrays with one element removed or inserted, leaving
 * the source array unchanged. The overloads without a length or start pass the whole source length
 * on to the fuller overloads.
 */
namespace PrideZa.DataModel.Internal;

/// <summary>
/// Array copy helpers built on spans.
/// </summary>
internal static class ArrayHelpers
{
    public static T[] Copy<T>(T[] source) =>
        new ReadOnlySpan<T>(source).ToArray();

    public static void CopyTo<T>(T[] source, T[] destination) =>
        new ReadOnlySpan<T>(source).CopyTo(destination);

    public static void CopyTo<T>(T[] source, T[] destination, int length) =>
        new ReadOnlySpan<T>(source, 0, length).CopyTo(destination);

    /// <summary>
    /// Both spans have the same length, so the copy throws if either range runs past its array.
    /// </summary>
    public static void CopyTo<T>(T[] source, int sourceStart, T[] destination, int destinationStart, int length) =>
        new ReadOnlySpan<T>(source, sourceStart, length).CopyTo(new Span<T>(destination, destinationStart, length));

    public static T[] CopyRemove<T>(T[] source, int index) =>
        CopyRemove(source, index, source.Length);

    /// <summary>
    /// Removes the element at index within the window of length elements that starts at
    /// sourceStart; index is counted from that window. Example: source [a,b,c,d,e], sourceStart 1,
    /// index 1, length 3 gives window [b,c,d], copies b, then d from position 3, and returns [b,d].
    /// </summary>
    public static T[] CopyRemove<T>(T[] source, int sourceStart, int index, int length)
    {
        // A one-element window leaves nothing, so an empty array is returned without copying.
        if (length == 1)
        {
            return [];
        }

        var destination = new T[length - 1];
        if (index != 0)
        {
            new ReadOnlySpan<T>(source, sourceStart, index).CopyTo(new Span<T>(destination, 0, index));
        }

        // The elements after the removed one move down one slot.
        var remaining = length - index - 1;
        if (remaining != 0)
        {
            new ReadOnlySpan<T>(source, sourceStart + index + 1, remaining).CopyTo(new Span<T>(destination, index, remaining));
        }

        return destination;
    }

    /// <summary>
    /// This works like the windowed overload, with the window starting at position zero.
    /// </summary>
    public static T[] CopyRemove<T>(T[] source, int index, int length)
    {
        if (length == 1)
        {
            return [];
        }

        var destination = new T[length - 1];
        if (index != 0)
        {
            new ReadOnlySpan<T>(source, 0, index).CopyTo(new Span<T>(destination, 0, index));
        }

        if (length - index != 0)
        {
            new ReadOnlySpan<T>(source, index + 1, length - index - 1).CopyTo(new Span<T>(destination, index, length - index - 1));
        }

        return destination;
    }

    public static T[] CopyInsert<T>(T[] source, T item, int index) =>
        CopyInsert(source, item, index, source.Length);

    /// <summary>
    /// Inserts item at index within the window. Example: source [a,b,c,d], sourceStart 1, item x,
    /// index 1, length 2 copies b, moves c to slot 2, writes x in slot 1, and returns [b,x,c].
    /// </summary>
    public static T[] CopyInsert<T>(T[] source, int sourceStart, T item, int index, int length)
    {
        var destination = new T[length + 1];
        if (index != 0)
        {
            new ReadOnlySpan<T>(source, sourceStart, index).CopyTo(new Span<T>(destination, 0, index));
        }

        // The elements from index onward move up one slot, leaving room for item, which is written
        // after the copies.
        var remaining = length - index;
        if (remaining != 0)
        {
            new ReadOnlySpan<T>(source, sourceStart + index, remaining).CopyTo(new Span<T>(destination, index + 1, remaining));
        }

        destination[index] = item;
        return destination;
    }

    public static T[] CopyInsert<T>(T[] source, T item, int index, int length)
    {
        // With nothing to copy, the result holds only the item, and index is not used.
        if (length == 0)
        {
            return [item];
        }

        var destination = new T[length + 1];
        if (index != 0)
        {
            new ReadOnlySpan<T>(source, 0, index).CopyTo(new Span<T>(destination, 0, index));
        }

        var remaining = length - index;
        if (remaining != 0)
        {
            new ReadOnlySpan<T>(source, index, remaining).CopyTo(new Span<T>(destination, index + 1, remaining));
        }

        destination[index] = item;
        return destination;
    }
}
