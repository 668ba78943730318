using System.ComponentModel;
using System.Drawing;
using devDept.Eyeshot;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.ContextMenu;

namespace PrideZa.Common.EyeshotRenderer.Core.Interactivity;

/// <summary>
/// The user's input on the scene: the current activity, selection by pick and by area, measuring, the context
/// menu and custom activities a host starts.
/// </summary>
public interface IUserInteractionsManager : INotifyPropertyChanged
{
	AreaSelectionViewModel AreaSelection { get; }

	PolygonSelectionViewModel PolygonSelection { get; }

	InteractionActivity CurrentActivity { get; }

	bool CustomActivityActive { get; }

	bool IsMeasuring { get; set; }

	IReadOnlyList<ContextMenuItemViewModel>? ContextMenu { get; }

	event ContextMenuEventHandler? OpenContextMenu;

	event Action<ViewModel3DBase>? EntityDoubleClick;

	event Action<KeyDownEventArgs>? KeyDown;

	void SetViewModel(SceneViewModel3DBase? scene);

	void Init();

	void ClearCurrentActivity();

	void SetCurrentActivity(InteractionActivity currentActivity);

	void SetSelectionFilter(Func<ViewModel3DBase, bool> filter);

	void SetPostSelectionFilter(Func<IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>, IEnumerable<ViewModel3DBase>> filter);

	void ShowContextMenu(IEnumerable<ContextMenuItemViewModel> items, Point location);

	void StartCustomActivity(Action<CustomActivityResult> callback);

	void FinishCustomActivity(CustomActivityResult result);

	void RaiseEntityDoubleClick(ViewModel3DBase viewModel);

	void SelectAllVisibleEntities();

	void SelectEntities(IEnumerable<SelectedItem> entities);

	void SelectEntitiesInBulk(IEnumerable<SelectedItem> entities);
}

/// <summary>What the left mouse button does at the moment.</summary>
public enum InteractionActivity
{
	NoActivity,
	Pan,
	Rotate,
	Zoom,
	ZoomInRegion,
	AreaSelection,
	Measure,
}

/// <summary>How a custom activity a host started ended: confirmed by the user or cancelled.</summary>
public enum CustomActivityResult
{
	Confirmed,
	Cancelled,
}

/// <summary>Asks the host to open the context menu at a point of the scene control.</summary>
public delegate void ContextMenuEventHandler(Point location);

/// <summary>A mouse event on the scene control: position in pixels (origin top-left), button and modifiers.</summary>
public record MouseEventArgs(Point Location, System.Windows.Input.MouseButton? Button, bool ControlDown, bool ShiftDown);
