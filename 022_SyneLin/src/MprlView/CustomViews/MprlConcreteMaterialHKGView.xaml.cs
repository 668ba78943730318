using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlConcreteMaterialHKGView.xaml
/// </summary>
public partial class MprlConcreteMaterialHKGView : UserControl
{
	public MprlConcreteMaterialHKGView()
	{
		// Loads the XAML-defined layout; member controls are null before this call.
		InitializeComponent();
	}
}
