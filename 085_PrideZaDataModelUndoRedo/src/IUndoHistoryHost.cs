using System;

namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// Stable access point to the currently visible IUndoHistory. Since the visible window can be re-opened,
/// consumers that subscribe (status bar, menus) should hold the host instead of the history itself.
/// </summary>
public interface IUndoHistoryHost
{
	/// <summary>Currently visible IUndoHistory; updated when a window is re-opened.</summary>
	IUndoHistory? Current { get; }

	/// <summary>Fires when Current changes. Consumers rebind to the new Current on this event.</summary>
	event Action? CurrentReplaced;
}
