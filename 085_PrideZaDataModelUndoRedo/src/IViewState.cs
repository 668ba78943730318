using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// Restorable snapshot of the UI state captured when an undo step begins.
/// </summary>
public interface IViewState
{
	/// <summary>Restores the UI state.</summary>
	Task RestoreAsync(CancellationToken cancellationToken);
}
