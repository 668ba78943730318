/*
 * Five handlers turn clicks, drags and keys into selection changes through the interactions
 * manager. Area selection and click selection both record the left press. A drag beyond the click
 * tolerance switches the manager to AreaSelection, draws the rubber band and selects the
 * rectangle's entities on release. A release within tolerance instead selects the picked entity or
 * clears the selection. A double click reports the view model under the pointer. Escape and Enter
 * end a host's custom activity as cancelled or confirmed; with none running, Escape clears the
 * selection unless measuring.
 */
using System.Drawing;
using System.Windows.Input;
using devDept.Eyeshot;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using MouseEventArgs = PrideZa.Common.EyeshotRenderer.Core.Interactivity.MouseEventArgs;

namespace PrideZa.Common.EyeshotRenderer.Core.Interactivity.ActivityHandlers;

/// <summary>
/// Dragging with the left button from empty activity spans a rectangle; releasing it selects the entities drawn
/// inside.
/// </summary>
public sealed class AreaSelectionActivityHandler : ActivityHandlerBase
{
	private readonly IIdeaDesign _model;
	private readonly IUserInteractionsManager _interactions;
	private readonly IScreenUpdateManager _screenUpdateManager;
	private readonly IUserInteractionsManagerLogger _logger;
	/// <summary>
	/// Held only for a left press made with no activity and outside measuring; it gates both the
	/// drag and the release.
	/// </summary>
	private Point? _pressedAt;

	public AreaSelectionActivityHandler(IIdeaDesign model, IUserInteractionsManager interactions, IScreenUpdateManager screenUpdateManager, IUserInteractionsManagerLogger logger)
	{
		_model = model;
		_interactions = interactions;
		_screenUpdateManager = screenUpdateManager;
		_logger = logger;
	}

	public override void OnMouseDown(MouseEventArgs e)
	{
		_pressedAt = e.Button == MouseButton.Left && _interactions.CurrentActivity == InteractionActivity.NoActivity && !_interactions.IsMeasuring
			? e.Location
			: null;
	}

	public override void OnMouseMove(MouseEventArgs e)
	{
		if (_pressedAt is not { } start || e.Button != MouseButton.Left)
		{
			return;
		}

		// Moving more than ClickTolerance (4 px) in X or Y from the press starts the area
		// selection: a press at (10,10) and a move to (15,12) differ by 5 in X, so it starts.
		// Smaller moves stay a click.
		if (_interactions.CurrentActivity == InteractionActivity.NoActivity && !IsClick(start, e.Location))
		{
			_interactions.SetCurrentActivity(InteractionActivity.AreaSelection);
			_interactions.AreaSelection.IsActive = true;
		}

		// The rubber band is updated on every move once active; Between normalizes the corners, so
		// dragging up or left works too.
		if (_interactions.CurrentActivity == InteractionActivity.AreaSelection)
		{
			_interactions.AreaSelection.Area = AreaSelectionViewModel.Between(start, e.Location);
			_screenUpdateManager.RequestRender();
		}
	}

	public override void OnMouseUp(MouseEventArgs e)
	{
		// The release checks the activity rather than the button, so any release during a running
		// area selection ends it.
		if (_pressedAt is { } start && _interactions.CurrentActivity == InteractionActivity.AreaSelection)
		{
			using (_logger.StartActivity("3D Scene - Area Selection"))
			{
				var area = AreaSelectionViewModel.Between(start, e.Location);
				// All entities in the rectangle go to the manager in one bulk call; clearing the
				// activity afterwards lets the handlers gated on NoActivity act again.
				_interactions.SelectEntitiesInBulk(_model.GetEntitiesInRectangle(area).Select(x => new SelectedItem(x)).ToList());
				_interactions.AreaSelection.IsActive = false;
				_interactions.ClearCurrentActivity();
				_screenUpdateManager.RequestRender();
			}
		}

		_pressedAt = null;
	}
}

/// <summary>A left click (press and release on one spot) selects the entity under the pointer, or clears the selection over empty space.</summary>
public sealed class SelectionByClickActivityHandler : ActivityHandlerBase
{
	private readonly IIdeaDesign _model;
	private readonly IUserInteractionsManager _interactions;
	private readonly IScreenUpdateManager _screenUpdateManager;
	private Point? _pressedAt;

	public SelectionByClickActivityHandler(IIdeaDesign model, IUserInteractionsManager interactions, IScreenUpdateManager screenUpdateManager)
	{
		_model = model;
		_interactions = interactions;
		_screenUpdateManager = screenUpdateManager;
	}

	public override void OnMouseDown(MouseEventArgs e) => _pressedAt = e.Button == MouseButton.Left ? e.Location : null;

	public override void OnMouseUp(MouseEventArgs e)
	{
		// This handler and area selection see the same left press; the tolerance and activity
		// checks keep a drag that became an area selection from also selecting by click.
		if (_pressedAt is { } down && e.Button == MouseButton.Left && IsClick(down, e.Location)
			&& _interactions.CurrentActivity == InteractionActivity.NoActivity && !_interactions.IsMeasuring)
		{
			var entity = _model.GetEntityUnderMouseCursor(e.Location);
			// A miss passes an empty list, which clears the selection.
			_interactions.SelectEntities(entity is null ? Array.Empty<SelectedItem>() : new[] { new SelectedItem(entity) });
			_screenUpdateManager.RequestRender();
		}

		_pressedAt = null;
	}
}

/// <summary>A left double click on an entity reports its view model as double-clicked.</summary>
public sealed class SelectionByDoubleClickActivityHandler : ActivityHandlerBase
{
	private readonly IIdeaDesign _model;
	private readonly IUserInteractionsManager _interactions;

	public SelectionByDoubleClickActivityHandler(IIdeaDesign model, IUserInteractionsManager interactions)
	{
		_model = model;
		_interactions = interactions;
	}

	public override void OnMouseDoubleClick(MouseEventArgs e)
	{
		// An entity without a view model is not reported.
		if (e.Button == MouseButton.Left && _model.GetEntityUnderMouseCursor(e.Location)?.GetViewModel() is { } viewModel)
		{
			_interactions.RaiseEntityDoubleClick(viewModel);
		}
	}
}

/// <summary>
/// Escape ends a running custom activity as cancelled; with none running it clears the selection.
/// </summary>
public sealed class CancelSelectionActivityHandler : ActivityHandlerBase
{
	private readonly IUserInteractionsManager _interactions;

	public CancelSelectionActivityHandler(IUserInteractionsManager interactions)
	{
		_interactions = interactions;
	}

	public override void OnKeyDown(KeyDownEventArgs e)
	{
		if (e.Key != Key.Escape)
		{
			return;
		}

		// A running custom activity takes precedence over clearing the selection; while measuring
		// with no custom activity, this handler leaves the selection alone.
		if (_interactions.CustomActivityActive)
		{
			_interactions.FinishCustomActivity(CustomActivityResult.Cancelled);
		}
		else if (!_interactions.IsMeasuring)
		{
			_interactions.SelectEntities(Array.Empty<SelectedItem>());
		}
	}
}

/// <summary>Enter ends a running custom activity as confirmed.</summary>
public sealed class ConfirmActivityHandler : ActivityHandlerBase
{
	private readonly IUserInteractionsManager _interactions;

	public ConfirmActivityHandler(IUserInteractionsManager interactions)
	{
		_interactions = interactions;
	}

	public override void OnKeyDown(KeyDownEventArgs e)
	{
		// Enter does nothing unless a custom activity is running.
		if (e.Key == Key.Enter && _interactions.CustomActivityActive)
		{
			_interactions.FinishCustomActivity(CustomActivityResult.Confirmed);
		}
	}
}
