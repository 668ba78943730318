using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlConcreteMaterialAASHTOView.xaml
/// </summary>
public partial class MprlConcreteMaterialAASHTOView : UserControl
{
	public MprlConcreteMaterialAASHTOView()
	{
		// Loads the XAML-defined layout; member controls are null before this call.
		InitializeComponent();
	}
}
