using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for CssCircularHollowView.xaml
/// </summary>
public partial class CssCircularHollowView : UserControl
{
	public CssCircularHollowView()
	{
		// Builds the XAML layout; its named controls and bindings exist only afterwards.
		InitializeComponent();
	}
}
