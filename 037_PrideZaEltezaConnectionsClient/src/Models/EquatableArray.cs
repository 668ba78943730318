/*
 * Wraps an array so that two instances are equal, and hash equally, when their elements match in
 * order, not when they share an array reference.
 */
using System;
using System.Linq;

namespace PrideZa.Elteza.ConnectionsClient.Models;

public readonly struct EquatableArray<T> : IEquatable<EquatableArray<T>>
    where T : IEquatable<T>
{
    private readonly T[] items;

    /// <summary>
    /// A null argument becomes empty. AsArray also covers default(EquatableArray), whose field is
    /// null, so a default value equals an empty one. The array is stored, not copied.
    /// </summary>
    public EquatableArray(T[] items) => this.items = items ?? [];

    public T[] AsArray() => items ?? [];

    public bool Equals(EquatableArray<T> other) => AsArray().AsSpan().SequenceEqual(other.AsArray());

    public override bool Equals(object? obj) => obj is EquatableArray<T> o && Equals(o);

    /// <summary>
    /// Elements are added in order, so sequences with equal elements in the same order give equal
    /// hashes.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = new HashCode();

        foreach (var item in AsArray())
        {
            hash.Add(item);
        }

        return hash.ToHashCode();
    }

    public override string ToString() => $"[{string.Join(", ", AsArray())}]";
}
