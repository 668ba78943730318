/*
 * Routes pointer and key input for one view to the scenes it draws. While any scene's interactions
 * report a custom activity, input is narrowed to that scene's pick ids and goes only to it;
 * otherwise it goes to a shared picking object. With one scene, that shared object is the scene's
 * own interactions. With several, it wraps a JointSelection whose selection changes are passed on
 * to the supplied selection's SelectAcross. Highlight, double-click, context-menu and prompt
 * events are forwarded outward, and Dispose removes those handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Diagnostics.Core;
using PrideZa.ModelCoordinator.Presentation3D.Scenes;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>
/// One shown view with the scenes drawn in it. Pointer and key input goes to the scene running a
/// custom activity, or else to the joint picking of all scenes.
/// </summary>
public sealed class SceneView : IDisposable
{
	readonly AdapterContext _context;
	readonly CameraState _home;
	readonly SceneViewModel3DBase[] _viewModels;
	/// <summary>
	/// Holds one interactions object per scene, in the same order as _viewModels, so an index found
	/// in one array addresses the other.
	/// </summary>
	readonly ViewInteractions[] _interactions;
	readonly JointSelection? _joint;
	readonly ISceneSelection? _selection;
	/// <summary>
	/// Takes input when no activity runs.
	/// </summary>
	readonly ViewInteractions _picks;

	internal SceneView(View view, CameraState home, AdapterContext context, IReadOnlyList<SceneViewModel3DBase> viewModels, ISceneSelection? selection, IIdeaStructuredLogger logger)
	{
		View = view;
		_home = home;
		_context = context;
		_viewModels = viewModels.ToArray();
		_interactions = viewModels.Select(viewModel => new ViewInteractions(context, viewModel)).ToArray();
		// With one scene no joint model is built and selection may be null; with several, a null
		// selection throws.
		if (_viewModels.Length == 1)
		{
			_picks = _interactions[0];
		}
		else
		{
			ArgumentNullException.ThrowIfNull(selection);
			_joint = new JointSelection(_viewModels, logger);
			_selection = selection;
			_joint.Selection.SelectionChanged += selection.SelectAcross;
			_picks = new ViewInteractions(context, _joint);
		}

		foreach (var interactions in _interactions)
		{
			interactions.PickPromptChanged += OnPickPromptChanged;
		}

		_picks.HighlightChanged += OnHighlightChanged;
		_picks.DoubleClicked += OnDoubleClicked;
		_picks.ContextMenuWanted += OnContextMenuWanted;
	}

	public View View { get; }

	public IReadOnlyList<SceneViewModel3DBase> ViewModels => _viewModels;

	/// <summary>The first prompt any scene shows while picking, if one does.</summary>
	public string? PickPrompt => _interactions.Select(interactions => interactions.PickPrompt).FirstOrDefault(prompt => prompt != null);

	public event Action<string?>? PickPromptChanged;

	public event Action<ViewModel3DBase?>? HighlightChanged;

	public event Action<ViewModel3DBase>? DoubleClicked;

	public event Action<IReadOnlyCollection<ViewModel3DBase>>? ContextMenuWanted;

	public void Click(PointerButton button, IReadOnlyList<PickHit> hits, bool shift, bool control)
	{
		// Only hits whose picked item's root is the active scene are kept; hits on other scenes
		// are dropped rather than passed to them.
		if (Active() is int active)
		{
			_interactions[active].Click(button, [.. hits.Where(hit => IndexOf(hit.PickId) == active)], shift, control);
			return;
		}

		Picks().Click(button, hits, shift, control);
	}

	public void DoubleClick(PointerButton button, IReadOnlyList<PickHit> hits)
	{
		// During an activity double clicks are ignored, and otherwise they skip the resync done by
		// Picks().
		if (Active() == null)
		{
			_picks.DoubleClick(button, hits);
		}
	}

	public void Rectangle(IReadOnlySet<uint> pickIds, bool shift, bool control)
	{
		if (Active() is int active)
		{
			_interactions[active].Rectangle(pickIds.Where(pickId => IndexOf(pickId) == active).ToHashSet(), shift, control);
			return;
		}

		Picks().Rectangle(pickIds, shift, control);
	}

	public void SelectAllVisible(bool shift, bool control)
	{
		// Every pick id passing the view filter is handled as one rectangle, so the same activity
		// and joint routing applies.
		Rectangle(View.Scene.PickIdsOf(View.Filter), shift, control);
	}

	public void Hover(PickHit? hit)
	{
		// Hover goes to the shared picking even while an activity runs.
		_picks.Hover(hit);
	}

	public void ZoomFit()
	{
		View.ZoomFit();
	}

	internal WorldBounds VisibleBoundsOf(IReadOnlySet<Guid> viewModelIds)
	{
		return View.Scene.VisibleBoundsOf(View.Filter, _context.PickIdsOf(viewModelIds));
	}

	/// <summary>The drawn and visible items with the given name, in pick order.</summary>
	public IReadOnlyList<ViewModel3DBase> Named(string name)
	{
		// Sorting by pick id before Distinct means an item with several pick ids appears once, at
		// the place of its lowest id.
		return
		[
			.. View.Scene.PickIdsOf(View.Filter)
				.Order()
				.Select(_context.Picked)
				.OfType<ViewModel3DBase>()
				.Distinct()
				.Where(viewModel => viewModel.GetName() == name),
		];
	}

	public ScreenFootprint? FootprintOf(ViewModel3DBase viewModel)
	{
		return View.FootprintOf(PickIdsOf(viewModel));
	}

	public bool Draws(ViewModel3DBase viewModel)
	{
		return PickIdsOf(viewModel).Count > 0;
	}

	/// <summary>Selects the item as a click on it would; false when it isn't drawn or an activity runs.</summary>
	public bool Select(ViewModel3DBase viewModel, bool shift, bool control)
	{
		// FirstOrDefault gives 0 when the item has no pick ids, and 0 is read as not drawn.
		var pickId = PickIdsOf(viewModel).FirstOrDefault();
		if (pickId == 0 || Active() != null)
		{
			return false;
		}

		Click(PointerButton.Left, [new PickHit(pickId, default)], shift, control);
		return true;
	}

	public void Home()
	{
		// Restores the stored home camera but keeps the current projection, then fits the view.
		View.Camera.Set(_home with { Projection = View.Camera.State.Projection });
		ZoomFit();
	}

	public void EscapePressed(bool shift, bool control)
	{
		if (Active() is int active)
		{
			_interactions[active].EscapePressed(shift, control);
			return;
		}

		Picks().EscapePressed(shift, control);
	}

	public void EscapeReleased()
	{
		// Releases reach every scene whether or not an activity runs.
		foreach (var interactions in _interactions)
		{
			interactions.EscapeReleased();
		}
	}

	public void EnterReleased()
	{
		foreach (var interactions in _interactions)
		{
			interactions.EnterReleased();
		}
	}

	public void Dispose()
	{
		foreach (var interactions in _interactions)
		{
			interactions.PickPromptChanged -= OnPickPromptChanged;
			interactions.Dispose();
		}

		_picks.HighlightChanged -= OnHighlightChanged;
		_picks.DoubleClicked -= OnDoubleClicked;
		_picks.ContextMenuWanted -= OnContextMenuWanted;
		// The joint interactions are disposed only here, because in the single-scene case _picks
		// is also in _interactions and was already disposed by the loop.
		if (_joint != null)
		{
			if (_selection != null)
			{
				_joint.Selection.SelectionChanged -= _selection.SelectAcross;
			}

			_picks.Dispose();
		}
	}

	internal ViewInteractions? InteractionsOf(SceneViewModel3DBase viewModel)
	{
		var index = Array.IndexOf(_viewModels, viewModel);
		if (index < 0)
		{
			return null;
		}

		return _interactions[index];
	}

	/// <summary>The joint picking, first brought in line with what the scenes have selected themselves.</summary>
	ViewInteractions Picks()
	{
		if (_joint != null)
		{
			// Replaces the joint selection with everything the scenes have selected on their own,
			// so shift or control picks build on selections made directly in a scene.
			_joint.Selection.Select([.. _viewModels.SelectMany(viewModel => viewModel.Selection.SelectedItems)], false);
		}

		return _picks;
	}

	int? Active()
	{
		// If several scenes run an activity, the one with the lowest index wins.
		var index = Array.FindIndex(_interactions, interactions => interactions.CustomActivityActive);
		if (index < 0)
		{
			return null;
		}

		return index;
	}

	IReadOnlySet<uint> PickIdsOf(ViewModel3DBase viewModel)
	{
		return _context.PickIdsOf(new HashSet<Guid> { viewModel.UniqueIdentifier });
	}

	int IndexOf(uint pickId)
	{
		// Returns -1 when the pick id maps to nothing or its root isn't one of this view's scenes,
		// so such hits never match an active index.
		var root = _context.Picked(pickId)?.Root;
		if (root == null)
		{
			return -1;
		}

		return Array.FindIndex(_viewModels, viewModel => ReferenceEquals(viewModel, root));
	}

	void OnPickPromptChanged(string? prompt)
	{
		PickPromptChanged?.Invoke(PickPrompt);
	}

	void OnHighlightChanged(ViewModel3DBase? highlighted)
	{
		HighlightChanged?.Invoke(highlighted);
	}

	void OnDoubleClicked(ViewModel3DBase viewModel)
	{
		DoubleClicked?.Invoke(viewModel);
	}

	void OnContextMenuWanted()
	{
		// With several scenes the joint selection is reported; with one, that scene's own
		// selection.
		ContextMenuWanted?.Invoke([.. (_joint?.Selection ?? _viewModels[0].Selection).SelectedItems]);
	}

	/// <summary>
	/// Picks across several scenes at once, running each scene's own post-selection filter in turn.
	/// </summary>
	sealed class JointSelection : SceneViewModel3DBase
	{
		public JointSelection(IReadOnlyList<SceneViewModel3DBase> joined, IIdeaStructuredLogger logger)
			: base(logger)
		{
			if (joined.Any(viewModel => viewModel.PostSelectionFilterMethod != null))
			{
				// Each scene's filter runs on the previous one's result, and scenes without a
				// filter pass it through. For scenes A with filter fA, B with none and C with fC,
				// the result is fC(current, fA(current, picked)). This filter is installed only
				// when at least one scene has a filter.
				PostSelectionFilterMethod = (current, picked) => joined.Aggregate(picked, (taken, viewModel) =>
				{
					var filter = viewModel.PostSelectionFilterMethod;
					if (filter == null)
					{
						return taken;
					}

					return filter(current, taken);
				});
			}
		}
	}
}
