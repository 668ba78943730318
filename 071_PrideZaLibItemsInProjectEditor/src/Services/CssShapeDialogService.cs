/*
 * Shows the shape browser for a shapes library and the currently chosen shape reference; the
 * selection is reported through the onResult callback, which goes straight into the view model.
 * The window runs the view model's closing command while it closes, and the view model can ask the
 * window to close through CloseRequested.
 */
using PrideZa.Common.Wpf.Dialogs;
using PrideZa.CssShapes.Models;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.LibItemsInProjectEditor.ViewModels;
using PrideZa.LibItemsInProjectEditor.Views;

using System;
using System.Threading.Tasks;
using System.Windows;

namespace PrideZa.LibItemsInProjectEditor.Services
{
    public sealed class CssShapeDialogService : ICssShapeDialogService
    {
        public void ShowShapeDialog(CssDialogShapesLibrary library, CssRefNamed current, Func<CssRefNamed, Task> onResult)
        {
            var viewModel = new CssShapeDialogViewModel(
                library,
                current,
                onResult);

            DialogWindows.ShowContentDialog(new CssShapeDialogControl { DataContext = viewModel },
                CssDialogWindowOptions.ShapeBrowser,
                window =>
                {
                    // Closing fires on every close path, including the window.Close call wired to
                    // CloseRequested below, so the closing command runs however the window ends,
                    // but only if it can execute.
                    window.Closing += (_, _) =>
                    {
                        if (viewModel.ClosingCommand.CanExecute(null))
                        {
                            viewModel.ClosingCommand.Execute(null);
                        }
                    };

                    viewModel.CloseRequested += window.Close;
                });
        }
    }
}
