using PrideZa.Common.Presentation3D.ViewModels;

namespace PrideZa.Common.Presentation3D.Interactivity;

/// <summary>
/// Turns what the user picked in a view into the selection of a scene: the pick is filtered (selectable objects
/// the selection filter accepts), passed through the post-selection filter, then combined with the current
/// selection as the modifier keys say - none replaces, shift adds, control removes (a click with control
/// toggles the clicked object). A click takes the topmost acceptable object only; a box takes all.
/// </summary>
public sealed class PickSelection
{
    private SceneViewModel3DBase? _scene;
    private Func<ViewModel3DBase, bool>? _filter;
    private Func<IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>>? _postFilter;

    /// <summary>
    /// Selects into <paramref name="scene"/>. With <paramref name="suspendFilterCaching"/> the filters are taken
    /// from the scene now, dropping those set before; without it the filters set before (for instance by a
    /// running custom activity) are kept.
    /// </summary>
    public void SetScene(SceneViewModel3DBase? scene, bool suspendFilterCaching)
    {
        _scene = scene;
        if (suspendFilterCaching)
        {
            _filter = scene?.SelectionFilterMethod;
            _postFilter = scene?.PostSelectionFilterMethod;
        }
    }

    /// <summary>Which objects may be selected; null accepts every selectable object.</summary>
    public void SetFilter(Func<ViewModel3DBase, bool>? filter) => _filter = filter;

    /// <summary>Turns (current selection, picked) into what is taken; null takes the picked objects.</summary>
    public void SetPostFilter(Func<IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>>? filter)
        => _postFilter = filter;

    /// <summary>
    /// Applies a pick to the scene's selection. Null entries (hits on nothing of the scene) are skipped. An empty
    /// pick without modifiers clears the selection; with a modifier it changes nothing.
    /// </summary>
    public void Apply(IEnumerable<ViewModel3DBase?> picked, bool boxSelection, bool shiftDown, bool controlDown)
    {
        if (_scene == null)
        {
            return;
        }

        var accepted = picked.OfType<ViewModel3DBase>()
            .Where(item => item.CanBeSelected && (_filter == null || _filter(item)))
            .Distinct()
            .ToList();
        if (!boxSelection && accepted.Count > 1)
        {
            accepted.RemoveRange(1, accepted.Count - 1);
        }

        var current = _scene.Selection.SelectedItems;
        IEnumerable<ViewModel3DBase> taken = _postFilter != null ? _postFilter(current, accepted) ?? Array.Empty<ViewModel3DBase>() : accepted;
        var takenList = taken.Where(item => item != null).Distinct().ToList();

        List<ViewModel3DBase> next;
        if (controlDown && !shiftDown)
        {
            next = current.Except(takenList).ToList();
            if (!boxSelection)
            {
                // A control click on something not yet selected adds it.
                next.AddRange(takenList.Where(item => !current.Contains(item)));
            }
        }
        else if (shiftDown)
        {
            next = current.Concat(takenList.Where(item => !current.Contains(item))).ToList();
        }
        else
        {
            next = takenList;
        }

        _scene.Selection.Select(next);
    }
}
