using System.Windows.Controls;
namespace PrideZa.Connections.Wpf.Views.SceneOverlay
{
	/// <summary>
	/// Interaction logic for CostEstimationView.xaml
	/// </summary>
	public partial class CostEstimationView : UserControl
	{
		/// <summary>
		/// The code-behind only loads the XAML; any behaviour comes from the markup.
		/// </summary>
		public CostEstimationView()
		{
			InitializeComponent();
		}
	}
}
