using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlConcreteMaterialAUSView.xaml
/// </summary>
public partial class MprlConcreteMaterialAUSView : UserControl
{
	public MprlConcreteMaterialAUSView()
	{
		// Builds the XAML layout; its named controls and bindings exist only afterwards.
		InitializeComponent();
	}
}
