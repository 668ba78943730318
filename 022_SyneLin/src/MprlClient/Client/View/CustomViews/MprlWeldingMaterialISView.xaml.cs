/*
 * Code-behind for a welding material view whose constructor only calls InitializeComponent to load
 * the markup that defines it.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialISView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialISView : UserControl
    {
         public MprlWeldingMaterialISView()
        {
            InitializeComponent();
        }
    }
}
