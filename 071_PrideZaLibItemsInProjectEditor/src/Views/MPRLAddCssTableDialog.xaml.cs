/*
 * Hosts the add-table dialog view, bound to the view model passed in.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using PrideZa.LibItemsInProjectEditor.ViewModels;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	/// <summary>
	/// Interaction logic for MPRLAddCssTableDialog.xaml
	/// </summary>
	public partial class MPRLAddCssTableDialog : UserControl
	{
		public MPRLAddCssTableDialog(MPRLAddCssTableDialogVM vm)
		{
			this.InitializeComponent();
			// The caller supplies the view model; this view does not create one.
			this.DataContext = vm;
		}
	}
}
