/*
 * Code-behind for a control whose click handlers cast its DataContext to ConnectionExportVM and
 * forward to it. The topology button takes its row's ConnectionDescriptionDataVM, asks for the
 * code of that row's node and shows the result in a message box.
 */
using SyneLin.BimToConnections.Client;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.BimToConnections.Client
{
    /// <summary>
    /// Interaction logic for ConnectionDescriptorsControl.xaml
    /// </summary>
    public partial class ConnectionDescriptorsControl : UserControl
    {
        public ConnectionDescriptorsControl()
        {
            InitializeComponent();
        }

        public ConnectionDescriptorsControl(object vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The button's own DataContext is the row item, which differs from this control's
            // DataContext.
            ConnectionDescriptionDataVM cdd = (sender as FrameworkElement).DataContext as ConnectionDescriptionDataVM;
            (this.DataContext as ConnectionExportVM).GetTopologyCode(cdd.Node.Id, (topoCode) =>
            {
                MessageBox.Show($"Topology code : {topoCode}");
            });
        }

        /// <summary>
        /// The handler is async void because event handlers must return void; awaiting keeps the UI
        /// thread responsive while the project is generated.
        /// </summary>
        private async void GenerateProjectClick(object sender, RoutedEventArgs e)
        {
            await (this.DataContext as ConnectionExportVM).GenerateProjectAsync();
        }

        private void GenerateResultsCSV(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ConnectionExportVM).ResultsTo_csv();
        }
    }
}
