using PrideZa.DataModel.Notifications;

namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// Merges the commits of one step into a single change per entity.
/// </summary>
/// <remarks>
/// An entity touched several times is one change, not several: adding a rebar and
/// moving it afterwards is one operation as far as the user is concerned. What is
/// kept per property is where it started and where it ended up; values that
/// crossed only in between produce no change at all.
/// </remarks>
internal sealed class StepRecorder
{
    private enum TrackKind
    {
        Added,
        Updated,
        Removed,

        /// <summary>Added and then removed again: the entity was never there.</summary>
        Gone,
    }

    private sealed class Track(TrackKind kind, Type type)
    {
        public TrackKind Kind { get; set; } = kind;

        public Type Type { get; } = type;

        /// <summary>The latest version of the entity while it existed; the version it had when removed.</summary>
        public Entity? Version { get; set; }

        /// <summary>The first old value and the last new value of each changed property.</summary>
        public Dictionary<string, PropertyChange> Properties { get; } = new();
    }

    private readonly Dictionary<Guid, Track> _tracks = new();
    /// <summary>
    /// Entities in first-touch order. ToChanges follows this order, and an entity that is removed
    /// and re-added keeps its first position.
    /// </summary>
    private readonly List<Guid> _order = new();

    /// <summary>How many commits have been recorded into this step.</summary>
    public int Commits { get; private set; }

    public void Record(DataChanges changes)
    {
        // Counted even when the commit adds no change. UndoHistory reads zero here to spot a
        // step's first commit.
        Commits++;

        foreach (var (id, added) in changes.Added)
        {
            OnAdded(id, added);
        }

        foreach (var (id, update) in changes.Updated)
        {
            // An update without a previous version cannot be described as undoable
            // change — skip it rather than guess at one.
            if (changes.Previous.TryGetValue(id, out var previous))
            {
                OnUpdated(id, previous, update.Entity);
            }
        }

        foreach (var id in changes.Removed.Keys)
        {
            if (changes.Previous.TryGetValue(id, out var previous))
            {
                OnRemoved(id, previous);
            }
        }
    }

    private void OnAdded(Guid id, Entity added)
    {
        if (!_tracks.TryGetValue(id, out var track))
        {
            Start(id, new Track(TrackKind.Added, added.GetType())
            {
                Version = added,
            });
            return;
        }

        // A further add to an entity that is already Added or Updated leaves its track as it is.
        switch (track.Kind)
        {
            case TrackKind.Removed:
                // Removed and added again: what is left is the difference between
                // the removed version and the added one.
                MergeProperties(track, previous: track.Version!, current: added);
                track.Kind = TrackKind.Updated;
                // An Updated track is described by its properties alone, so the removed version is
                // no longer needed.
                track.Version = null;
                break;

            case TrackKind.Gone:
                // Added, removed and added again within one step is a plain add of the newest
                // version.
                track.Kind = TrackKind.Added;
                track.Version = added;
                break;
        }
    }

    private void OnUpdated(Guid id, Entity previous, Entity current)
    {
        if (!_tracks.TryGetValue(id, out var track))
        {
            track = new Track(TrackKind.Updated, current.GetType());
            Start(id, track);
        }

        switch (track.Kind)
        {
            case TrackKind.Added:
                // Still added, only newer. Nothing has been carried over yet, so
                // there is no old value to remember.
                track.Version = current;
                break;

            case TrackKind.Updated:
                // Keeps the first old value of each property, not the one from this commit.
                MergeProperties(track, previous, current);
                break;
        }
    }

    private void OnRemoved(Guid id, Entity previous)
    {
        if (!_tracks.TryGetValue(id, out var track))
        {
            Start(id, new Track(TrackKind.Removed, previous.GetType())
            {
                Version = previous,
            });
            return;
        }

        switch (track.Kind)
        {
            case TrackKind.Added:
                // Added and removed within one step cancel out, and ToChanges emits nothing for
                // Gone.
                track.Kind = TrackKind.Gone;
                track.Version = null;
                break;

            case TrackKind.Updated:
                // The property changes recorded so far stay with the removal.
                track.Kind = TrackKind.Removed;
                // The version just before removal, which is what an undo has to put back.
                track.Version = previous;
                break;
        }
    }

    private void Start(Guid id, Track track)
    {
        _tracks[id] = track;
        _order.Add(id);
    }

    private static void MergeProperties(Track track, Entity previous, Entity current)
    {
        foreach (var (prop, before, after) in PropertyDiff.Changed(previous, current))
        {
            // Example: a property going 1 to 2 and then 2 to 5 is kept as Old 1, New 5. Going 1 to
            // 2 and back to 1 gives Old 1, New 1, which ToChanges drops.
            track.Properties[prop.Name] = track.Properties.TryGetValue(prop.Name, out var known)
                ? known with { New = after }
                : new PropertyChange(before, after);
        }
    }

    public List<EntityChange> ToChanges()
    {
        var changes = new List<EntityChange>();

        foreach (var id in _order)
        {
            var track = _tracks[id];

            // What ended up exactly where it started is not a change.
            var properties = track.Properties.Values
                .Where(change => change.Old != change.New)
                .ToList();

            switch (track.Kind)
            {
                case TrackKind.Added:
                    changes.Add(new EntityAdded(track.Version!));
                    break;

                case TrackKind.Removed:
                    // The removal carries the property changes made earlier in the same step.
                    changes.Add(new EntityRemoved(track.Version!, properties));
                    break;

                case TrackKind.Updated:
                    // If every property went back to where it started, the entity adds nothing. A
                    // step made only of such edits records no change.
                    if (properties.Count > 0)
                    {
                        changes.Add(new EntityUpdated(id, track.Type, properties));
                    }

                    break;

                    // Gone: there is nothing left to undo or redo.
            }
        }

        return changes;
    }
}
