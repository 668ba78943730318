using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for CssRectangularHollowView.xaml
/// </summary>
public partial class CssRectangularHollowView : UserControl
{
	public CssRectangularHollowView()
	{
		// Loads the XAML-defined layout; member controls are null before this call.
		InitializeComponent();
	}
}
