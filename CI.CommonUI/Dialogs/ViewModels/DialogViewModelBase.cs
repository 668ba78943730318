using System;
using Prism.Mvvm;
using Prism.Services.Dialogs;

namespace CI.UI.Common.Dialogs.ViewModels
{
	/// <summary>
	/// Base of the view models shown in Prism dialogs (071's MPRL dialogs): a title, change notification,
	/// and <see cref="RaiseRequestClose"/>, which asks the dialog service to close with a result.
	/// </summary>
	public abstract class DialogViewModelBase : BindableBase, IDialogAware
	{
		private string _title = string.Empty;

		public string Title
		{
			get => _title;
			set => SetProperty(ref _title, value);
		}

		public event Action<IDialogResult>? RequestClose;

		public virtual bool CanCloseDialog() => true;

		public virtual void OnDialogClosed()
		{
		}

		public abstract void OnDialogOpened(IDialogParameters parameters);

		protected virtual void RaiseRequestClose(IDialogResult dialogResult)
		{
			RequestClose?.Invoke(dialogResult);
		}
	}
}
