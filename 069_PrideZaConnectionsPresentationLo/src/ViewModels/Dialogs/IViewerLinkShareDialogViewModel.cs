/*
 * Dialog view model for sharing a viewer link, with copy, add-item, open and email commands, a
 * LoadState status, and flags for email validation, copy and analytics exclusion.
 */
using System.Windows.Input;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

public interface IViewerLinkShareDialogViewModel : IDisposable
{
	bool EmailValidationFailed { get; }

	bool CopyButtonClicked { get; }

	bool IsExcludedFromAnalytics { get; set; }

	ICommand CopyLinkCommand { get; }

	ICommand AddItemCommand { get; }

	LoadState LoadStatus { get; }

	ICommand OpenInViewerCommand { get; }

	ICommand SendEmailInvitationCommand { get; }

	string ViewerLink { get; set; }
}
