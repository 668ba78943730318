/*
 * Two handlers that react to pointer input on the scene. HighlightEntityActionHandler follows the
 * view model under the pointer on plain moves. It flags that view model as highlighted, places a
 * description label beside the pointer through the overlay renderer, and requests a render. A
 * scene change or the start of a camera move drops both the highlight and the label.
 * ContextMenuActivityHandler remembers where the right button went down; on a release within the
 * click tolerance it asks the interactions manager to show, at the release point, the menu items
 * built for the current selection.
 */
using System.Drawing;
using System.Windows.Input;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Extensions;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.Interactivity;
using PrideZa.Common.Presentation3D.ViewModels;
using MouseEventArgs = PrideZa.Common.EyeshotRenderer.Core.Interactivity.MouseEventArgs;

namespace PrideZa.Common.EyeshotRenderer.Core.Interactivity.ActivityHandlers;

/// <summary>
/// Highlights the view model under the pointer while no other activity runs, and shows its description in a
/// label beside the pointer.
/// </summary>
public sealed class HighlightEntityActionHandler : ActivityHandlerBase
{
	private readonly IIdeaDesign _model;
	private readonly ILabel2DFactory _labelFactory;
	private readonly IUserInteractionsManager _interactions;
	private readonly IScreenUpdateManager _screenUpdateManager;
	private readonly IEntityDescriptionProvider _descriptionProvider;
	private readonly IUserInteractionsManagerLogger _logger;
	/// <summary>
	/// Highlight is the only writer of _highlighted and _description, and it replaces both
	/// together; the label exists only while a view model with a non-empty description is
	/// highlighted.
	/// </summary>
	private ViewModel3DBase? _highlighted;
	private Label2D? _description;

	public HighlightEntityActionHandler(IIdeaDesign model, ILabel2DFactory labelFactory, IUserInteractionsManager interactions, IScreenUpdateManager screenUpdateManager, IEntityDescriptionProvider descriptionProvider, IUserInteractionsManagerLogger logger)
	{
		_model = model;
		_labelFactory = labelFactory;
		_interactions = interactions;
		_screenUpdateManager = screenUpdateManager;
		_descriptionProvider = descriptionProvider;
		_logger = logger;
	}

	public override void SetScene(SceneViewModel3DBase? scene)
	{
		// Clears the highlight before the scene changes, so no view model of the old scene stays
		// flagged and no stale label stays on the overlay.
		Highlight(null, Point.Empty);
		base.SetScene(scene);
	}

	public override void OnMouseMove(MouseEventArgs e)
	{
		// Highlighting runs only while no activity is running and no left, middle or right button
		// is held, so drags, measuring and other activities leave the highlight untouched.
		if (_interactions.CurrentActivity != InteractionActivity.NoActivity || e.Button is MouseButton.Left or MouseButton.Middle or MouseButton.Right)
		{
			return;
		}

		var viewModel = _model.GetEntityUnderMouseCursor(e.Location)?.GetViewModel();
		// An entity without a view model, or one whose view model cannot be highlighted, passes
		// null and so clears the current highlight.
		Highlight(viewModel is { CanBeHighlighted: true } ? viewModel : null, e.Location);
	}

	public override void OnCameraMoveBegin(EventArgs e) => Highlight(null, Point.Empty);

	private void Highlight(ViewModel3DBase? viewModel, Point location)
	{
		// Moving over the same view model (or over empty space twice) returns here, so the label
		// is not rebuilt and no render is requested on every move.
		if (ReferenceEquals(viewModel, _highlighted))
		{
			return;
		}

		if (_highlighted != null)
		{
			_highlighted.IsHighlighted = false;
		}

		if (_description != null)
		{
			_model.OverlayRenderer.Remove2DLabel(_description);
			_description = null;
		}

		_highlighted = viewModel;
		if (viewModel != null)
		{
			viewModel.IsHighlighted = true;
			string text = _descriptionProvider.GetDescription(viewModel);
			if (!string.IsNullOrEmpty(text))
			{
				// Labels count Y up from the bottom edge; the pointer counts it down from the top.
				int y = _model.GetViewPortDimensions().Height - location.Y;
				// The label's Y is counted from the bottom, so its anchor lands 15 px right of and
				// 15 px below the pointer. Example: in a viewport 600 px high with the pointer at
				// (100, 200), the anchor is x 115, y 600 - 200 - 15 = 385.
				_description = _labelFactory.CreateLabel(location.X + 15, y - 15, false, true, text, Color.Black, Color.FromArgb(255, 250, 240, 230), contentAlignment: ContentAlignment.TopLeft);
				_model.OverlayRenderer.Add2DLabel(_description);
			}
		}

		// Any change is rendered, including a highlight that was only cleared.
		_screenUpdateManager.RequestRender();
	}
}

/// <summary>A right click opens the context menu of the current selection.</summary>
public sealed class ContextMenuActivityHandler : ActivityHandlerBase
{
	private readonly ISceneController _sceneController;
	private readonly IIdeaDesign _model;
	private readonly IContextMenuProvider _contextMenuProvider;
	private readonly IUserInteractionsManager _interactions;
	/// <summary>
	/// Set by a right press, reset by any other press and after every release, so a release without
	/// a matching right press opens nothing.
	/// </summary>
	private Point? _pressedAt;

	public ContextMenuActivityHandler(ISceneController sceneController, IIdeaDesign model, IContextMenuProvider contextMenuProvider, IUserInteractionsManager interactions)
	{
		_sceneController = sceneController;
		_model = model;
		_contextMenuProvider = contextMenuProvider;
		_interactions = interactions;
	}

	public override void OnMouseDown(MouseEventArgs e) => _pressedAt = e.Button == MouseButton.Right ? e.Location : null;

	public override void OnMouseUp(MouseEventArgs e)
	{
		// A right drag pans or rotates; only a click on one spot asks for the menu.
		if (_pressedAt is { } down && e.Button == MouseButton.Right && IsClick(down, e.Location) && Scene != null && !_interactions.CustomActivityActive)
		{
			// The menu is built from the whole current selection, not from the entity under the
			// pointer.
			var selected = Scene.Selection.SelectedItems;
			_interactions.ShowContextMenu(_contextMenuProvider.GetContextMenuItems(_sceneController.EntityIsolationHandler, selected), e.Location);
		}

		_pressedAt = null;
	}
}
