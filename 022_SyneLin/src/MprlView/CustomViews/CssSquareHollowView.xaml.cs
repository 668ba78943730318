using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for CssSquareHollowView.xaml
/// </summary>
public partial class CssSquareHollowView : UserControl
{
	public CssSquareHollowView()
	{
		// Creates the controls declared in XAML; they are not usable before this.
		InitializeComponent();
	}
}
