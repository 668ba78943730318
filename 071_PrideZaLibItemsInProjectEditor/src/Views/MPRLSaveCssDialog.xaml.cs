/*
 * Hosts the save dialog view, with the caller's view model as the default source for its XAML
 * bindings.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using PrideZa.LibItemsInProjectEditor.ViewModels;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	/// <summary>
	/// Interaction logic for MPRLSaveCssDialog.xaml
	/// </summary>
	public partial class MPRLSaveCssDialog : UserControl
	{
		public MPRLSaveCssDialog(MPRLSaveCssDialogVM vm)
		{
			this.InitializeComponent();
			this.DataContext = vm;
		}
	}
}
