using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>The other piece of the scene's visibility: what the culler does at each node, and the questions asked of a
/// view's last cull.</summary>
public sealed partial class SceneVisibility
{
    /// <summary>
    /// Whether <paramref name="view"/>, looking as at its last cull, would show the instance now in
    /// <paramref name="slot"/>; true for a view not culled yet, which has everything still to show.
    /// </summary>
    public bool Shows(ViewVisibility view, int slot)
    {
        ArgumentNullException.ThrowIfNull(view);
        if (!view.Volume.IsSet)
        {
            return true;
        }

        if (!_tree.Contains(slot))
        {
            return false;
        }

        return view.Volume.LevelOf(_tree.EntryOf(slot), _chains[slot], view.Previous(slot), false, _unclippable[slot],
            out _) != DetailChain.Dropped;
    }

    /// <summary>
    /// Fills <paramref name="into"/> with what <paramref name="view"/> shows behind the pixel rectangle from
    /// <paramref name="min"/> to <paramref name="max"/> under <paramref name="camera"/>, at the levels the view shows
    /// them: the instances a pick in that rectangle has to draw.
    /// </summary>
    public void PickCandidates(ViewVisibility view, CameraState camera, PixelSize size, Vector2 min, Vector2 max,
        ViewVisibility into)
    {
        ArgumentNullException.ThrowIfNull(view);
        ArgumentNullException.ThrowIfNull(camera);
        ArgumentNullException.ThrowIfNull(into);

        IReadOnlyList<PrideZa.Geometry.Plane3D> clipPlanes = view.Volume.IsSet ? view.Volume.ClipPlanes : [];
        CategoryMask filter = view.Volume.IsSet ? view.Volume.Filter : CategoryMask.All;
        var volume = ViewVolume.Of(camera, Origin, size, filter, clipPlanes, min, max);
        into.Begin(volume, _chains.Length);
        foreach (VisibleInstance shown in view.Visible.Items)
        {
            // A slot emptied since the view's cull has nothing left to pick.
            if (!_tree.Contains(shown.Slot))
            {
                continue;
            }

            BvhEntry entry = _tree.EntryOf(shown.Slot);
            if (volume.LevelOf(in entry, _chains[shown.Slot], shown.Level, false, _unclippable[shown.Slot], out _)
                != DetailChain.Dropped)
            {
                into.AddShown(in shown);
            }
        }
    }

    private readonly partial struct Culler
    {
        private BvhVisit Enter(in BvhEntry entry, bool inside) => view.Volume.Enter(in entry, inside);

        private void Leaf(int item, in BvhEntry entry, bool inside)
        {
            int level = view.Volume.LevelOf(in entry, chains[item], view.Previous(item), inside, unclippable[item],
                out float fade);
            if (level == DetailChain.Dropped || list is null)
            {
                return;
            }

            view.Record(item, level);
            list.Add(new VisibleInstance(item, level, fade));
        }
    }
}
