using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlConcreteMaterialECENView.xaml
/// </summary>
public partial class MprlConcreteMaterialECENView : UserControl
{
	public MprlConcreteMaterialECENView()
	{
		// Loads the XAML-defined layout; member controls are null before this call.
		InitializeComponent();
	}
}
