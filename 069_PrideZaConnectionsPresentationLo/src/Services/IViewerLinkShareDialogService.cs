/*
 * Shows the viewer link share dialog bound to the given view model.
 */
using PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

namespace PrideZa.Connections.PresentationLogic.Services;

public interface IViewerLinkShareDialogService
{
	void ShowDialog(IViewerLinkShareDialogViewModel viewModel);
}
