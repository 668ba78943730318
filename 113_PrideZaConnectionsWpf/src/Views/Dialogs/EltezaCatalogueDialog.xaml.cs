/*
 * Metro dialog window that treats a double-click on a selected list entry as pressing OK, by
 * running the view model's OK command.
 */
using PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;
using System.Windows.Controls;
using System.Windows.Input;

namespace PrideZa.Connections.Wpf.Views.Dialogs
{
    public partial class EltezaCatalogueDialog : CI.UI.Common.Dialogs.Metro.MetroDialogWindow
    {
        public EltezaCatalogueDialog()
        {
            InitializeComponent();
        }

        private void ThirdColumnListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click on empty space leaves no selection, so nothing is confirmed.
            if (((ListBox)sender).SelectedItem != null)
            {
                // OK runs only when the DataContext is the catalogue view model and its command
                // can execute; otherwise the double-click does nothing.
                if (DataContext is IEltezaCatalogueViewModel viewModel && viewModel.OkCommand.CanExecute(null))
                {
                    viewModel.OkCommand.Execute(null);
                }
            }
        }
    }
}
