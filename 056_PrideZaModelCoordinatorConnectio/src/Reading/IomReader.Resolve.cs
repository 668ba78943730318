using System.Collections.Generic;
using SyneLin.OpenModel;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Reading;

/// <summary>
/// Following the references of the open model.
/// </summary>
internal sealed partial class IomReader
{
    /// <summary>
    /// The item <paramref name="reference"/> points to: its attached element when that is of the
    /// kind looked for, otherwise the item with its id in <paramref name="byId"/>. A null
    /// reference, an attached element of another kind or an id not in the list gives null.
    /// </summary>
    private static T? Resolve<T>(ReferenceElement? reference, Dictionary<int, T> byId)
        where T : OpenElementId
    {
        if (reference is null)
            return null;
        if (reference.Element is not null)
            return reference.Element as T;
        return byId.TryGetValue(reference.Id, out var item) ? item : null;
    }
}
