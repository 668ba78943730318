/*
 * Code-behind that only builds the control from its XAML markup.
 */
using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews;

public partial class CssWideFlatPlateView : UserControl
{
	public CssWideFlatPlateView()
	{
		InitializeComponent();
	}
}
