/*
 * Code-behind that only calls InitializeComponent to build this welding material view from its
 * markup, adding no behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialCHNView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialCHNView : UserControl
    {
         public MprlWeldingMaterialCHNView()
        {
            InitializeComponent();
        }
    }
}
