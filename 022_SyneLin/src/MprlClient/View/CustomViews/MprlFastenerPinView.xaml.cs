/*
 * Code-behind for a WPF user control; construction just builds the visual tree declared in XAML.
 */
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlFastenerPinView.xaml
    /// </summary>
    public partial class MprlFastenerPinView : UserControl
    {
        public MprlFastenerPinView()
        {
            InitializeComponent();
        }
    }
}
