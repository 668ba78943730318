/*
 * Constructs this welding material view by calling InitializeComponent, leaving all its behaviour
 * to the associated markup.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialHKGView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialHKGView : UserControl
    {
         public MprlWeldingMaterialHKGView()
        {
            InitializeComponent();
        }
    }
}
