using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for CssISectionView.xaml
/// </summary>
public partial class CssISectionView : UserControl
{
	public CssISectionView()
	{
		// Loads the XAML-defined layout; member controls are null before this call.
		InitializeComponent();
	}
}
