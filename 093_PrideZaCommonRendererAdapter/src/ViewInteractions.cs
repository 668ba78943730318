using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.Adapter
{
    /// <summary>
    /// What a view reacts to — clicks, the pick box, hovering and the
    /// custom-activity (Esc, Enter) — once per view, onto the scene's selection
    /// </summary>
    public sealed class ViewInteractions : IDisposable
    {
        private readonly AdapterContext _context;
        private readonly SceneViewModel3DBase _scene;
        private readonly PickSelection _pickSelection = new PickSelection();
        private ViewModel3DBase? _hovered;
        private Action<bool>? _customActivityEnded;
        private string? _pickPrompt;

        public ViewInteractions(AdapterContext context, SceneViewModel3DBase scene)
        {
            _context = context;
            _scene = scene;
            _pickSelection.SetScene(scene, suspendFilterCaching: true);
            // Dispose removes this handler again.
            scene.PropertyChanged += OnScenePropertyChanged;
        }

        /// <summary>
        /// The custom action's instruction, and null while there is none —
        /// distinct from an empty instruction, which a command may sensibly post
        /// </summary>
        public string? PickPrompt
        {
            get => _pickPrompt;
            set
            {
                // Null and an empty prompt compare unequal, so a change between them raises
                // PickPromptChanged.
                if (_pickPrompt != value)
                {
                    _pickPrompt = value;
                    PickPromptChanged?.Invoke(value);
                }
            }
        }

        public event Action<string?>? PickPromptChanged;

        /// <summary>
        /// True while a custom action takes picks, Esc and Enter instead of the
        /// normal selection
        /// </summary>
        public bool CustomActivityActive { get; private set; }

        /// <summary>
        /// The mouse came to rest on what is here, or on nothing
        /// </summary>
        public event Action<ViewModel3DBase?>? HighlightChanged;

        /// <summary>
        /// A double left-click hit this item
        /// </summary>
        public event Action<ViewModel3DBase>? DoubleClicked;

        /// <summary>
        /// A right click happened while no custom action was running
        /// </summary>
        public event Action? ContextMenuWanted;

        /// <summary>
        /// A click or a right button up picked <paramref name="hits"/>
        /// </summary>
        public void Click(PointerButton button, IReadOnlyList<PickHit> hits, bool shift, bool control)
        {
            var picked = Picked(hits.Select(hit => hit.PickId));
            // A left click that resolves to nothing leaves the selection as it is, and Escape is
            // what clears it.
            if (button == PointerButton.Left && picked.Length > 0)
            {
                _pickSelection.Apply(picked, boxSelection: false, shift, control);
            }
            else if (button == PointerButton.Right)
            {
                // a right click on something outside the selection selects it;
                // while a custom action runs, the click confirms it instead of
                // opening the menu
                var active = CustomActivityActive;
                // A right click on anything already selected keeps the current selection.
                if (picked.Length > 0 && !picked.Any(viewModel =>
                        _scene.Selection.SelectedItems.Contains(viewModel)))
                {
                    _pickSelection.Apply(picked, boxSelection: false, shift, control);
                }

                if (CustomActivityActive)
                {
                    FinishCustomActivity(true);
                }

                // Uses the flag as it was before the click, so a right click that confirms a
                // custom action opens no menu.
                if (!active)
                {
                    ContextMenuWanted?.Invoke();
                }
            }
        }

        /// <summary>
        /// A double left-click at the top of <paramref name="hits"/>, the same
        /// hit a single click selects
        /// </summary>
        public void DoubleClick(PointerButton button, IReadOnlyList<PickHit> hits)
        {
            // Only the topmost hit counts, and not while a custom action runs.
            if (button == PointerButton.Left && !CustomActivityActive && hits.Count > 0 &&
                _context.Picked(hits[0].PickId) is { } picked)
            {
                DoubleClicked?.Invoke(picked);
            }
        }

        /// <summary>
        /// What the pick box enclosed, shift adding and control removing
        /// </summary>
        public void Rectangle(IReadOnlySet<uint> pickIds, bool shift, bool control)
        {
            var picked = Picked(pickIds);
            // An empty box leaves the selection unchanged.
            if (picked.Length > 0)
            {
                _pickSelection.Apply(picked, boxSelection: true, shift, control);
            }
        }

        /// <summary>
        /// The item under the pointer, lit while it is free and something a
        /// selection takes, or nothing
        /// </summary>
        public void Hover(PickHit? hit)
        {
            // A missing hit and an id that resolves to nothing both count as hovering nothing.
            var hovered = hit is { } underPointer ? _context.Picked(underPointer.PickId) : null;
            // Staying on the same item, or on nothing, raises no event.
            if (ReferenceEquals(_hovered, hovered))
            {
                return;
            }

            if (_hovered != null)
            {
                _hovered.IsHighlighted = false;
            }

            // _hovered keeps even an item that cannot be highlighted, so staying on it raises
            // nothing, while listeners get null for it.
            var lit = hovered is { CanBeHighlighted: true } ? hovered : null;
            if (lit != null)
            {
                lit.IsHighlighted = true;
            }

            _hovered = hovered;
            HighlightChanged?.Invoke(lit);
        }

        /// <summary>
        /// Applies an empty pick, which clears the selection as shift and
        /// control allow
        /// </summary>
        public void EscapePressed(bool shift, bool control) =>
            _pickSelection.Apply(Array.Empty<ViewModel3DBase>(), boxSelection: false, shift, control);

        /// <summary>
        /// Cancel the custom action, without giving the escape itself back to
        /// the app
        /// </summary>
        public void EscapeReleased()
        {
            if (CustomActivityActive)
            {
                // The callback runs while CustomActivityActive is still true.
                _customActivityEnded?.Invoke(false);
                CustomActivityActive = false;
            }
        }

        /// <summary>
        /// Confirm the custom action with the selection as it stands, without
        /// giving the Enter itself back to the app
        /// </summary>
        public void EnterReleased()
        {
            if (CustomActivityActive)
            {
                _customActivityEnded?.Invoke(true);
                CustomActivityActive = false;
            }
        }

        /// <summary>
        /// Which items picking in this view may select
        /// </summary>
        public void SetSelectionFilter(Func<ViewModel3DBase, bool>? filter) => _pickSelection.SetFilter(filter);

        /// <summary>
        /// Ids that resolve to no view model are dropped, so the array may be shorter than the ids,
        /// or empty.
        /// </summary>
        private ViewModel3DBase[] Picked(IEnumerable<uint> pickIds) => pickIds
            .Select(_context.Picked)
            .OfType<ViewModel3DBase>()
            .ToArray();

        private void OnScenePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Keeps the pick filters in step with the scene's filter properties.
            if (e.PropertyName == nameof(_scene.SelectionFilterMethod))
            {
                _pickSelection.SetFilter(_scene.SelectionFilterMethod);
            }

            if (e.PropertyName == nameof(_scene.PostSelectionFilterMethod))
            {
                _pickSelection.SetPostFilter(_scene.PostSelectionFilterMethod);
            }
        }

        /// <summary>
        /// A custom action's work, until it says it is done — called with
        /// whether it was confirmed
        /// </summary>
        public void StartCustomActivity(Action<bool> ended)
        {
            // A callback left from an earlier activity is replaced without being called.
            _customActivityEnded = ended;
            CustomActivityActive = true;
        }

        /// <summary>
        /// End the custom action from outside, before its own Esc or Enter — a
        /// button on the dialog itself
        /// </summary>
        public void FinishCustomActivity(bool confirmed)
        {
            _customActivityEnded?.Invoke(confirmed);
            CustomActivityActive = false;
        }

        public void Dispose() => _scene.PropertyChanged -= OnScenePropertyChanged;
    }
}
