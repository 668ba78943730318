using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlReinfMaterialGFRPView.xaml
	/// </summary>
	public partial class MprlReinfMaterialGFRPView : UserControl
	{
		public MprlReinfMaterialGFRPView()
		{
			// InitializeComponent loads the XAML. Any data comes from the DataContext, since this
			// code-behind sets none.
			InitializeComponent();
		}
	}
}
