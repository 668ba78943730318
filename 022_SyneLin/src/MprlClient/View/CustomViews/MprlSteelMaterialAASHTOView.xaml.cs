/*
 * Code-behind for a WPF user control; its constructor calls InitializeComponent to build the
 * layout declared in XAML.
 */
using PrideZa.NotificationBase.Vm;
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlSteelMaterialAASHTOView.xaml
	/// </summary>
	public partial class MprlSteelMaterialAASHTOView : UserControl
	{
		public MprlSteelMaterialAASHTOView()
		{
			InitializeComponent();
		}
	}
}
