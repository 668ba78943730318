using System.Collections.Generic;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.ContextMenu;

#nullable enable

namespace PrideZa.Common.Presentation3D.Interactivity
{
	/// <summary>
	/// Provides context menu items for the selected scene object(s).
	/// </summary>
	public interface IContextMenuProvider
	{
		/// <summary>
		/// Returns the context menu items for the given selection.
		/// </summary>
		/// <param name="isolationHandler">Handler used for the isolation/visibility actions.</param>
		/// <param name="selectedItems">Current user selection (empty if nothing is selected).</param>
		/// <returns>Context menu items.</returns>
		IEnumerable<ContextMenuItemViewModel> GetContextMenuItems(IIsolationHandler isolationHandler, IReadOnlyCollection<ViewModel3DBase> selectedItems);
	}
}
