using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;
/// <summary>
/// Interaction logic for CssChannelView.xaml
/// </summary>
public partial class CssChannelView : UserControl
{
	public CssChannelView()
	{
		// Builds the XAML layout; its named controls and bindings exist only afterwards.
		InitializeComponent();
	}
}
