using System.Windows;
using System.Windows.Controls;
using CI.UI.Common;
namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlSteelMaterialHKGView.xaml
/// </summary>
public partial class MprlSteelMaterialHKGView : UserControl
{
	public MprlSteelMaterialHKGView()
	{
		// Creates the controls declared in XAML; they are not usable before this.
		InitializeComponent();
	}
}
