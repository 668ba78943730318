/*
 * Code-behind for a WPF user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
    public partial class MprlHeadedStudGradeMaterialView : UserControl
    {
        public MprlHeadedStudGradeMaterialView()
        {
            InitializeComponent();
        }
    }
}
