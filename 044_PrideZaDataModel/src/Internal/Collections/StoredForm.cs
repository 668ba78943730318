using System;
using System.Threading;

namespace PrideZa.DataModel.Internal.Collections;

/// <summary>
/// Helpers for a collection's lazily built stored form.
/// </summary>
internal static class StoredForm
{
    /// <summary>
    /// Returns the stored form held in <paramref name="storedForm"/>, building and publishing it
    /// when it is not set yet. When several threads build at once, the first published form wins.
    /// </summary>
    public static T GetOrBuild<T>(ref T? storedForm, Func<T> build) where T : class
    {
        var existing = storedForm;
        // Once published, the stored form is returned without calling build.
        if (existing is not null)
            return existing;

        var built = build();
        // The form is published only if the slot is still null. A losing thread discards its own
        // build and returns the winner's, so build may run more than once but every caller gets
        // the same instance.
        return Interlocked.CompareExchange(ref storedForm, built, null) ?? built;
    }

    /// <summary>
    /// True when <paramref name="stored"/> is the collection itself or the same instance as
    /// <paramref name="storedForm"/>.
    /// </summary>
    public static bool Is(object collection, object? storedForm, object stored)
        => stored == collection || (stored != null && stored == storedForm);
}
