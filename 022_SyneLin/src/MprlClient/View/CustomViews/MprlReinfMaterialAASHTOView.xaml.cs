using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlReinfMaterialAASHTOView.xaml
	/// </summary>
	public partial class MprlReinfMaterialAASHTOView : UserControl
	{
		public MprlReinfMaterialAASHTOView()
		{
			// InitializeComponent loads the XAML. Any data comes from the DataContext, since this
			// code-behind sets none.
			InitializeComponent();
		}
	}
}
