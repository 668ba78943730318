/*
 * Code-behind for a welding material view whose markup is loaded by InitializeComponent, with no
 * other logic here.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialAISCView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialAISCView : UserControl
    {
         public MprlWeldingMaterialAISCView()
        {
            InitializeComponent();
        }
    }
}
