using System.Windows;
using System.Windows.Controls;
using CI.UI.Common;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlSteelMaterialAUSView.xaml
/// </summary>
public partial class MprlSteelMaterialAUSView : UserControl
{
	public MprlSteelMaterialAUSView()
	{
		// Builds the XAML layout; its named controls and bindings exist only afterwards.
		InitializeComponent();
	}
}
