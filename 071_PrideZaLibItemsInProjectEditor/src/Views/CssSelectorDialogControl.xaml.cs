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
			// The XAML holds only an empty LayoutRoot grid; nothing else is drawn here.
			this.InitializeComponent();
		}
	}
}
