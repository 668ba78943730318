using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlConcreteMaterialACIView.xaml
/// </summary>
public partial class MprlConcreteMaterialACIView : UserControl
{
	public MprlConcreteMaterialACIView()
	{
		// Creates the controls declared in XAML; they are not usable before this.
		InitializeComponent();
	}
}
