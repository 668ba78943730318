using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlReinfMaterialAUSView.xaml
	/// </summary>
	public partial class MprlReinfMaterialAUSView : UserControl
	{
		public MprlReinfMaterialAUSView()
		{
			// InitializeComponent loads the XAML. Any data comes from the DataContext, since this
			// code-behind sets none.
			InitializeComponent();
		}
	}
}
