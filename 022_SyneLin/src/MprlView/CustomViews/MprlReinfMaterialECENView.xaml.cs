using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlReinfMaterialECENView.xaml
/// </summary>
public partial class MprlReinfMaterialECENView : UserControl
{
	public MprlReinfMaterialECENView()
	{
		// Creates the controls declared in XAML; they are not usable before this.
		InitializeComponent();
	}
}
