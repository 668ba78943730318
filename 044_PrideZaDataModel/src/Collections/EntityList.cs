/*
 * Static factories for EntityList<T>: each non-empty case fills a fresh builder from
 * EntityList<T>.CreateBuilder and returns its Create result, while the params overload forwards to
 * the span overload. Only the parameterless and empty-span cases return EntityList<T>.Empty
 * directly.
 */
using PrideZa.DataModel.Collections;

// ReSharper disable once CheckNamespace
namespace PrideZa.DataModel.Collections;

public static class EntityList
{
    public static EntityList<T> Create<T>() where T : Entity
        => EntityList<T>.Empty;

    public static EntityList<T> Create<T>(T item) where T : Entity
    {
        var builder = EntityList<T>.CreateBuilder();
        builder.Add(item);
        return builder.Create();
    }

    public static EntityList<T> Create<T>(params T[] items) where T : Entity
        => Create(items.AsSpan());

    public static EntityList<T> Create<T>(ReadOnlySpan<T> items) where T : Entity
    {
        // An empty span skips the builder and returns Empty, unlike CreateRange, which always
        // builds.
        if (items.IsEmpty)
        {
            return EntityList<T>.Empty;
        }

        var builder = EntityList<T>.CreateBuilder();

        foreach (T item in items)
        {
            builder.Add(item);
        }

        return builder.Create();
    }

    public static EntityList<T> CreateRange<T>(IEnumerable<T> items) where T : Entity
    {
        var builder = EntityList<T>.CreateBuilder();
        builder.AddRange(items);
        return builder.Create();
    }

    /// <summary>
    /// An input that is already an EntityList&lt;T&gt; comes back as the same instance; any other
    /// sequence is copied through CreateRange.
    /// </summary>
    public static EntityList<T> ToEntityList<T>(this IEnumerable<T> items) where T : Entity
        => items as EntityList<T> ?? CreateRange(items);
}
