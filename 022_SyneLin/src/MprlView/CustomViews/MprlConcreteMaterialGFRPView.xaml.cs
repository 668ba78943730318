using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlConcreteMaterialGFRPView.xaml
/// </summary>
public partial class MprlConcreteMaterialGFRPView : UserControl
{
	public MprlConcreteMaterialGFRPView()
	{
		// Builds the XAML layout; its named controls and bindings exist only afterwards.
		InitializeComponent();
	}
}
