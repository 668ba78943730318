using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlReinfMaterialSIAView.xaml
	/// </summary>
	public partial class MprlReinfMaterialSIAView : UserControl
	{
		public MprlReinfMaterialSIAView()
		{
			// InitializeComponent loads the XAML. Any data comes from the DataContext, since this
			// code-behind sets none.
			InitializeComponent();
		}
	}
}
