/*
 * Code-behind for a WPF user control whose constructor only calls InitializeComponent to build the
 * layout declared in its XAML.
 */
using System.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlConcreteMaterialINDView.xaml
    /// </summary>
    public partial class MprlConcreteMaterialINDView : UserControl
    {
        public MprlConcreteMaterialINDView()
        {
            InitializeComponent();
        }
    }
}
