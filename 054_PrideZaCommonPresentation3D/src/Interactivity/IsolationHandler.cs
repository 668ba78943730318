/*
 * Hides and shows objects of a scene by setting each model's IsHidden flag, acting on the scene
 * given through SetViewModel. The three commands act on the scene's current selection and can run
 * only while a scene is set. Isolate hides every model that is not among the items given, and Hide
 * hides just those items. After either one, hidden items are removed from the selection. Reset
 * shows every model again, and Dispose drops the scene.
 */
using System.Windows.Input;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.Command;

namespace PrideZa.Common.Presentation3D.Interactivity;

/// <summary>
/// Isolates, hides and shows again objects of a scene through their <see cref="ViewModel3DBase.IsHidden"/> flag.
/// The commands act on the scene's current selection.
/// </summary>
public class IsolationHandler : IIsolationHandler, IDisposable
{
    private SceneViewModel3DBase? _scene;

    public IsolationHandler(IIdeaStructuredLogger logger)
    {
        // The can-execute checks read _scene, so bound controls see a change only after
        // RaiseCanExecuteChanged, which SetViewModel calls.
        IsolateCommand = new DelegateCommandWithTracing(() => Isolate(SelectedItems()), () => _scene != null, "Isolate", logger);
        HideCommand = new DelegateCommandWithTracing(() => Hide(SelectedItems()), () => _scene != null, "Hide", logger);
        ResetVisibilityCommand = new DelegateCommandWithTracing(Reset, () => _scene != null, "Reset Visibility", logger);
    }

    public ICommand IsolateCommand { get; }

    public ICommand HideCommand { get; }

    public ICommand ResetVisibilityCommand { get; }

    /// <summary>The scene the handler works on.</summary>
    protected SceneViewModel3DBase? Scene => _scene;

    public virtual void SetViewModel(SceneViewModel3DBase scene)
    {
        _scene = scene;
        RaiseCanExecuteChanged();
    }

    /// <summary>Shows only <paramref name="items"/>; every other object of the scene is hidden.</summary>
    public virtual void Isolate(IReadOnlyCollection<ViewModel3DBase> items)
    {
        if (_scene == null || items.Count == 0)
        {
            return;
        }

        // A hash set keeps each membership test cheap while every model of the scene is checked.
        var kept = items.ToHashSet();
        foreach (var model in _scene.Models)
        {
            // Given items that are not among the scene's models stay as they are.
            model.IsHidden = !kept.Contains(model);
        }

        DropHiddenFromSelection();
    }

    /// <summary>Hides <paramref name="items"/>; they leave the selection.</summary>
    public virtual void Hide(IReadOnlyCollection<ViewModel3DBase> items)
    {
        if (_scene == null || items.Count == 0)
        {
            return;
        }

        foreach (var item in items)
        {
            item.IsHidden = true;
        }

        DropHiddenFromSelection();
    }

    /// <summary>Shows every object of the scene again.</summary>
    public virtual void Reset()
    {
        if (_scene == null)
        {
            return;
        }

        // The selection is left alone, since Isolate and Hide have already removed hidden items
        // from it.
        foreach (var model in _scene.Models)
        {
            model.IsHidden = false;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            _scene = null;
        }
    }

    private IReadOnlyCollection<ViewModel3DBase> SelectedItems()
        => _scene?.Selection.SelectedItems ?? Array.Empty<ViewModel3DBase>();

    private void DropHiddenFromSelection()
    {
        // Only reached after Isolate or Hide has checked that _scene is not null.
        var selection = _scene!.Selection;
        var selected = selection.SelectedItems;
        // Select is called only when a hidden item is selected: a selection {A, B} with B hidden
        // becomes {A}.
        if (selected.Any(item => item.IsHidden))
        {
            selection.Select(selected.Where(item => !item.IsHidden).ToArray());
        }
    }

    private void RaiseCanExecuteChanged()
    {
        ((DelegateCommandWithTracing)IsolateCommand).RaiseCanExecuteChanged();
        ((DelegateCommandWithTracing)HideCommand).RaiseCanExecuteChanged();
        ((DelegateCommandWithTracing)ResetVisibilityCommand).RaiseCanExecuteChanged();
    }
}
