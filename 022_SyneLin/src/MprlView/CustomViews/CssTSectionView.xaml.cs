using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for CssTSectionView.xaml
/// </summary>
public partial class CssTSectionView : UserControl
{
	public CssTSectionView()
	{
		// Creates the controls declared in XAML; they are not usable before this.
		InitializeComponent();
	}
}
