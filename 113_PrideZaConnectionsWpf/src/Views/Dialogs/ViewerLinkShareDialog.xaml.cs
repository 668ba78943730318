/*
 * Metro dialog window whose code-behind only loads its XAML, so its behaviour comes from the
 * markup and bound data context.
 */
using PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

namespace PrideZa.Connections.Wpf.Views.Dialogs
{
	/// <summary>
	/// Interaction logic for ViewerLinkShareDialog.xaml
	/// </summary>
	public partial class ViewerLinkShareDialog : CI.UI.Common.Dialogs.Metro.MetroDialogWindow
    {
        public ViewerLinkShareDialog()
        {
            InitializeComponent();
        }
    }
}
