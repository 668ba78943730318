/*
 * Code-behind for a WPF user control; constructing it only builds the XAML-defined content through
 * InitializeComponent, with no logic of its own.
 */
using System.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlConcreteMaterialCHNView.xaml
    /// </summary>
    public partial class MprlConcreteMaterialCHNView : UserControl
    {
        public MprlConcreteMaterialCHNView()
        {
            InitializeComponent();
        }
    }
}
