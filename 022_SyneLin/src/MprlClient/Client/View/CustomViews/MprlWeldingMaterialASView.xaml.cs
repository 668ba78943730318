/*
 * Loads this welding material view's markup through InitializeComponent. Everything else the view
 * does is defined in that markup.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialASView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialASView : UserControl
    {
         public MprlWeldingMaterialASView()
        {
            InitializeComponent();
        }
    }
}
