using System.Windows;
using System.Windows.Controls;
using CI.UI.Common;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlSteelMaterialECENView.xaml
/// </summary>
public partial class MprlSteelMaterialECENView : UserControl
{
	public MprlSteelMaterialECENView()
	{
		// Loads the XAML-defined layout; member controls are null before this call.
		InitializeComponent();
	}
}
