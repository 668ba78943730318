/*
 * Code-behind for a WPF user control whose constructor just builds the visual tree defined in
 * XAML.
 */
using PrideZa.NotificationBase.Vm;
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlSteelMaterialRUSView.xaml
	/// </summary>
	public partial class MprlSteelMaterialRUSView : UserControl
	{
		public MprlSteelMaterialRUSView()
		{
			InitializeComponent();
		}
	}
}
