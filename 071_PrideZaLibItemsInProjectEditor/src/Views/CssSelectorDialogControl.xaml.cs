using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	/// <summary>
	/// Interaction logic for CssSelectorDialogControl.xaml
	/// </summary>
	public partial class CssSelectorDialogControl : UserControl
	{
		public CssSelectorDialogControl()
		{
			// The XAML shows the navigator's tabs, each with a button per shape that runs SelectCommand.
			this.InitializeComponent();
		}
	}
}
