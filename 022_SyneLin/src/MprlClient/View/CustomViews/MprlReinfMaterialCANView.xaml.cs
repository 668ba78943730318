using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlReinfMaterialCANView.xaml
	/// </summary>
	public partial class MprlReinfMaterialCANView : UserControl
	{
		public MprlReinfMaterialCANView()
		{
			// InitializeComponent loads the XAML. Any data comes from the DataContext, since this
			// code-behind sets none.
			InitializeComponent();
		}
	}
}
