using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlReinfMaterialACIView.xaml
	/// </summary>
	public partial class MprlReinfMaterialACIView : UserControl
	{
		public MprlReinfMaterialACIView()
		{
			// InitializeComponent loads the XAML. Any data comes from the DataContext, since this
			// code-behind sets none.
			InitializeComponent();
		}
	}
}
