using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlSteelStrandsMaterialSIAView.xaml
	/// </summary>
	public partial class MprlSteelStrandsMaterialSIAView : UserControl
	{
		public MprlSteelStrandsMaterialSIAView()
		{
			// InitializeComponent loads the XAML. Bindings resolve against whatever DataContext
			// the parent supplies, because none is set here.
			InitializeComponent();
		}
	}
}
