/*
 * Turns one recorded step's change list into patches that move the model backward (undo) or
 * forward (redo). Both builders walk Changes in stored order and map each change kind to patch
 * operations. Undo removes added entities, restores removed ones and writes old property values
 * back. Redo does the reverse. SetAll holds the direction switch for property values.
 */
namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// One recorded step. The change list is stored in application order and the
/// undo and redo patches are generated from it.
/// </summary>
internal sealed record UndoStep(
    string DisplayName,
    IReadOnlyList<EntityChange> Changes,
    IViewState ViewBefore,
    IViewState ViewAfter)
{
    /// <summary>Patch restoring the state before this step.</summary>
    public EntityPatch ToUndoPatch()
    {
        var patch = new EntityPatch();
        foreach (EntityChange change in Changes)
        {
            switch (change)
            {
                case EntityAdded added:
                    // Undoing an addition removes the entity again.
                    patch.Remove(added.Added);
                    break;
                case EntityRemoved removed:
                    // The entity is restored before its pre-removal property changes are rolled
                    // back, the mirror of redo, which replays those changes before removing it.
                    patch.Restore(removed.Removed);
                    SetAll(patch, removed.EntityId, removed.ChangedBeforeRemoval, toNew: false);
                    break;
                case EntityUpdated updated:
                    SetAll(patch, updated.EntityId, updated.Properties, toNew: false);
                    break;
            }
        }

        return patch;
    }

    /// <summary>Patch re-applying this step.</summary>
    public EntityPatch ToRedoPatch()
    {
        var patch = new EntityPatch();
        foreach (EntityChange change in Changes)
        {
            switch (change)
            {
                // Redoing an addition puts back the same entity instance that was recorded.
                case EntityAdded added:
                    patch.Restore(added.Added);
                    break;
                case EntityRemoved removed:
                    SetAll(patch, removed.EntityId, removed.ChangedBeforeRemoval, toNew: true);
                    patch.Remove(removed.Removed);
                    break;
                case EntityUpdated updated:
                    SetAll(patch, updated.EntityId, updated.Properties, toNew: true);
                    break;
            }
        }

        return patch;
    }

    /// <summary>
    /// Writes every property change for one entity, choosing the direction by swapping the argument
    /// order. For a change with Old=3 and New=5, redo passes (3, 5) and undo passes (5, 3). An
    /// empty list adds nothing.
    /// </summary>
    private static void SetAll(
        EntityPatch patch,
        Guid entityId,
        IReadOnlyList<PropertyChange> changes,
        bool toNew)
    {
        foreach (PropertyChange change in changes)
        {
            if (toNew)
            {
                patch.SetProperty(entityId, change.Old, change.New);
            }
            else
            {
                patch.SetProperty(entityId, change.New, change.Old);
            }
        }
    }
}
