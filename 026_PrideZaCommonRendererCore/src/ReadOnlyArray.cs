using System.Collections;

namespace PrideZa.Common.Renderer.Core;

/// <summary>A read-only list over an array it takes as given, without copying.</summary>
internal sealed class ReadOnlyArray<T>(T[] items) : IReadOnlyList<T>
{
    public T this[int index] => items[index];

    public int Count => items.Length;

    public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
}
