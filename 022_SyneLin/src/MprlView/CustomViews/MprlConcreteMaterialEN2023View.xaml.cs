/*
 * Code-behind whose constructor just builds the user control from its XAML.
 */
using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

public partial class MprlConcreteMaterialEN2023View : UserControl
{
	public MprlConcreteMaterialEN2023View()
	{
		InitializeComponent();
	}
}
