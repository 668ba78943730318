/*
 * Code-behind for a WPF user control whose constructor does nothing but load its XAML layout.
 */
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlFastenerNutView.xaml
    /// </summary>
    public partial class MprlFastenerNutView : UserControl
    {
        public MprlFastenerNutView()
        {
            InitializeComponent();
        }
    }
}
