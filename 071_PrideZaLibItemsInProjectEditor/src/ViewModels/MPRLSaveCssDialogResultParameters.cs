using Prism.Services.Dialogs;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	/// <summary>What the save-to-library dialog closes with: the section's name and its table ("name", "table").</summary>
	public sealed class MPRLSaveCssDialogResultParameters : DialogParameters
	{
		public MPRLSaveCssDialogResultParameters(string name, Table table)
		{
			Name = name;
			Table = table;
			Add("name", name);
			Add("table", table);
		}

		public string Name { get; }

		public Table Table { get; }
	}
}
