/*
 * Code-behind for a WPF user control with no own logic; the constructor only builds its XAML
 * layout.
 */
using PrideZa.NotificationBase.Vm;
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
	/// <summary>
	/// Interaction logic for MprlSteelMaterialASTMView.xaml
	/// </summary>
	public partial class MprlSteelMaterialASTMView : UserControl
	{
		public MprlSteelMaterialASTMView()
		{
			InitializeComponent();
		}
	}
}
