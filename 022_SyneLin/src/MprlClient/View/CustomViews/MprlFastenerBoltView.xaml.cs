/*
 * Code-behind for a WPF user control; the constructor only loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlFastenerBoltView.xaml
    /// </summary>
    public partial class MprlFastenerBoltView : UserControl
    {
        public MprlFastenerBoltView()
        {
            InitializeComponent();
        }
    }
}
