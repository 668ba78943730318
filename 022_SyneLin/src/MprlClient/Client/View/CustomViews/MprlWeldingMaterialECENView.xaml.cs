/*
 * Code-behind for a welding material view that only runs InitializeComponent, so all its layout
 * and bindings come from markup.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialECENView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialECENView : UserControl
    {
         public MprlWeldingMaterialECENView()
        {
            InitializeComponent();
        }
    }
}
