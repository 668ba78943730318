using System.Windows.Controls;

namespace PrideZa.Connections.Wpf.Views.SceneOverlay
{
    /// <summary>
    /// Interaction logic for PredictedUtilizationView.xaml
    /// </summary>
    public partial class PredictedUtilizationView : UserControl
	{
		/// <summary>
		/// The code-behind only loads the XAML; any behaviour comes from the markup.
		/// </summary>
		public PredictedUtilizationView()
		{
			this.InitializeComponent();
		}
	}
}
