/*
 * Builds this welding material view from its markup through InitializeComponent, with no
 * code-behind logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialCISCView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialCISCView : UserControl
    {
         public MprlWeldingMaterialCISCView()
        {
            InitializeComponent();
        }
    }
}
