using System;
using CI.UI.Common.Dialogs.ViewModels;
using CommunityToolkit.Mvvm.Input;
using Prism.Services.Dialogs;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	/// <summary>
	/// The dialog that names a new table of the user library for the shape being saved: OK closes with
	/// the new table (parameter "table"), Cancel with none. Opened with the shape id ("shapeId").
	/// </summary>
	public partial class MPRLAddCssTableDialogVM : DialogViewModelBase
	{
		private Guid _shapeId;
		private string _name = "";

		public MPRLAddCssTableDialogVM()
		{
			Title = "MPRL";
		}

		public string Name
		{
			get => _name;
			set => SetProperty(ref _name, value);
		}

		public override void OnDialogOpened(IDialogParameters parameters)
		{
			_shapeId = parameters.GetValue<Guid>("shapeId");
		}

		[RelayCommand]
		private void OnOk()
		{
			// A table needs a name; without one the dialog stays open.
			if (string.IsNullOrWhiteSpace(Name))
			{
				return;
			}
			var result = new DialogParameters();
			result.Add("table", new Table { Name = Name.Trim(), ShapeId = _shapeId });
			RaiseRequestClose(new DialogResult(ButtonResult.OK, result));
		}

		[RelayCommand]
		private void OnCancel()
		{
			RaiseRequestClose(new DialogResult(ButtonResult.Cancel));
		}
	}
}
