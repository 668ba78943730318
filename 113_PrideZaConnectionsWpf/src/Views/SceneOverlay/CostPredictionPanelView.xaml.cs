using System.Windows.Controls;
namespace PrideZa.Connections.Wpf.Views.SceneOverlay
{
	/// <summary>
	/// Interaction logic for CostPredictionPanelView.xaml
	/// </summary>
	public partial class CostPredictionPanelView : UserControl
	{
		/// <summary>
		/// The code-behind only loads the XAML; any behaviour comes from the markup.
		/// </summary>
		public CostPredictionPanelView()
		{
			InitializeComponent();
		}
	}
}
