/*
 * Hosts a WPF user control whose constructor only calls InitializeComponent to load the layout
 * declared in its paired XAML.
 */
namespace SyneLin.MprlClient.Editor.View {
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// Interaction logic for CSVSettingsControl.xaml
    /// </summary>
    public partial class CSVSettingsControl : System.Windows.Controls.UserControl {
        
        public CSVSettingsControl() {
            this.InitializeComponent();
        }
    }
}
