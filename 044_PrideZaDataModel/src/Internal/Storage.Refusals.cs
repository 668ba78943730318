using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Internal;

internal partial class Storage
{
    /// <summary>
    /// Refuses a merge that would leave a reference pointing at nothing because the two sides
    /// crossed: the fork writes a reference to an entity a later commit removed, or the fork removes
    /// an entity a later commit made another entity refer to.
    /// </summary>
    /// <param name="references">The indices as the merge leaves them.</param>
    /// <param name="written">The entities the merge writes into this store.</param>
    /// <param name="removed">The entities the merge removes from this store.</param>
    private void RefuseDanglingReferences(Storage fork, CopyOnWriteDictionary<Guid, Entity> merged,
        Index<Guid, Guid, RelationData> references, Index<Guid, Guid, RelationData> referencedBy,
        List<Guid> written, List<Guid> removed)
    {
        CopyOnWriteDictionary<Guid, Entity>.Node? forkedFrom = fork.Data.BaseRoot;

        foreach (Guid id in written)
        {
            if (!merged.TryGetValue(id, out Entity? entity))
            {
                continue;
            }

            foreach (KeyValuePair<Guid, RelationData> reference in references.Get(id))
            {
                Guid targetId = reference.Key;
                // A target missing from the merge was removed by a later commit when it existed at
                // the fork and this store no longer holds it. One the fork itself never saw is the
                // fork's own business.
                bool removedSinceFork = forkedFrom is not null
                    && forkedFrom.TryGetValue(new CopyOnWriteDictionary<Guid, Entity>.KeyHash(in targetId), 0, out _)
                    && !Data.TryGetValue(targetId, out _);
                if (!merged.TryGetValue(targetId, out _) && removedSinceFork)
                {
                    ThrowHelpers.ThrowReferenceToRemovedEntity(
                        id, entity.GetType(), StorageUpdater.PropertyName(entity.GetType(), reference.Value.Position), targetId);
                }
            }
        }

        foreach (Guid id in removed)
        {
            // The fork removed the entity together with every reference it knew of, so a referrer
            // that survives the merge and was not written by the fork got its reference from a later
            // commit.
            foreach (KeyValuePair<Guid, RelationData> referral in referencedBy.Get(id))
            {
                if (!merged.TryGetValue(referral.Key, out Entity? dependent) || !Data.TryGetValue(id, out Entity? gone))
                {
                    continue;
                }

                ThrowHelpers.ThrowRemovedEntityReferenced(
                    id, gone.GetType(), referral.Key, dependent.GetType(),
                    StorageUpdater.PropertyName(dependent.GetType(), referral.Value.Position));
            }
        }
    }
}
