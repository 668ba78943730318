/*
 * Creates this welding material view from its markup through InitializeComponent, and the class
 * contains no further logic.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialSPView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialRusView : UserControl
    {
         public MprlWeldingMaterialRusView()
        {
            InitializeComponent();
        }
    }
}
