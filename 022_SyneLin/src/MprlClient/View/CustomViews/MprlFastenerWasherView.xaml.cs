/*
 * Code-behind for a WPF user control with no logic of its own beyond loading its XAML-defined
 * layout.
 */
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlFastenerWasherView.xaml
    /// </summary>
    public partial class MprlFastenerWasherView : UserControl
    {
        public MprlFastenerWasherView()
        {
            InitializeComponent();
        }
    }
}
