using System;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// Per-window undo/redo history.
/// </summary>
public interface IUndoHistory : IDisposable
{
	/// <summary>True if there is anything for Undo in this history.</summary>
	bool CanUndo { get; }

	/// <summary>True if there is anything to redo.</summary>
	bool CanRedo { get; }

	/// <summary>Display name for the next undo step (for menu labels); null when CanUndo is false.</summary>
	string? NextUndoName { get; }

	/// <summary>Display name for the next redo step; null when CanRedo is false.</summary>
	string? NextRedoName { get; }

	/// <summary>True while Undo/Redo is in progress.</summary>
	bool IsBusy { get; }

	/// <summary>Raised after the history state changes.</summary>
	event EventHandler? Changed;

	/// <summary>Starts an undo step. Dispose to complete the step.</summary>
	UndoStepContext BeginStep(string displayName, IViewState viewBefore);

	/// <summary>Performs the next undo step.</summary>
	Task<UndoRedoResult> UndoAsync(CancellationToken cancellationToken = default);

	/// <summary>Performs the next redo step.</summary>
	Task<UndoRedoResult> RedoAsync(CancellationToken cancellationToken = default);

	/// <summary>Clears history.</summary>
	void Clear();
}
