namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// The list operations the decision helpers share. Every method returns a new list; the input is never mutated,
/// and a null list counts as empty.
/// </summary>
public static class KeyedDecisions
{
    /// <returns>The first decision <paramref name="matches"/> picks, or <see langword="null"/>.</returns>
    public static T? Find<T>(IReadOnlyList<T>? decisions, Func<T, bool> matches)
        where T : struct
    {
        foreach (T decision in decisions ?? Array.Empty<T>())
        {
            if (matches(decision))
            {
                return decision;
            }
        }

        return null;
    }

    /// <returns>
    /// A new list with <paramref name="decision"/> in the place of the first decision <paramref name="matches"/>
    /// picks, without the others it picks; appended when it picks none.
    /// </returns>
    public static IReadOnlyList<T> Set<T>(IReadOnlyList<T>? decisions, T decision, Func<T, bool> matches)
        where T : struct
    {
        List<T> result = new List<T>();
        bool placed = false;
        foreach (T existing in decisions ?? Array.Empty<T>())
        {
            if (!matches(existing))
            {
                result.Add(existing);
            }
            else if (!placed)
            {
                result.Add(decision);
                placed = true;
            }
        }

        if (!placed)
        {
            result.Add(decision);
        }

        return result.AsReadOnly();
    }

    /// <returns>A new list without the decisions <paramref name="matches"/> picks.</returns>
    public static IReadOnlyList<T> Remove<T>(IReadOnlyList<T>? decisions, Func<T, bool> matches)
        where T : struct
    {
        return (decisions ?? Array.Empty<T>()).Where(d => !matches(d)).ToList().AsReadOnly();
    }
}
