namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// The writable properties whose value differs between two versions of the same
/// entity, with the value each of them held.
/// </summary>
internal static class PropertyDiff
{
    /// <summary>
    /// The properties are taken from the type of <paramref name="current"/>.
    /// </summary>
    public static IEnumerable<(EntityProperty Property, PropertyValue Previous, PropertyValue Current)> Changed(
        Entity previous,
        Entity current)
    {
        foreach (var prop in EntityProperties.Of(current))
        {
            // Computed properties are skipped, so they never show up as changes to undo or redo.
            if (prop.IsComputed)
            {
                continue;
            }

            var before = EntityProperties.Read(previous, prop);
            var after = EntityProperties.Read(current, prop);
            // Only properties whose values differ are yielded; identical versions produce nothing.
            if (before != after)
            {
                yield return (prop, before, after);
            }
        }
    }
}
