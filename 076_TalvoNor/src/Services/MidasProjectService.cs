/*
 * Lets the user pick a MIDAS project file through an open-file dialog whose title and filter
 * depend on the product type, returning the chosen path or null.
 */
using System;
using Microsoft.Win32;
using MidasNX.Contracts.Models;
using System.Windows;
using System.Linq;
using System.Windows.Markup;

namespace TalvoNor.Services
{
    public class MidasProjectService : IMidasProjectService
    {
        public string? GetMidasProjectLocation(MidasProductType productType)
        {
            // Both switches throw NotSupportedException for any product other than Civil or Gen,
            // so no dialog is shown for such a value.
            var dlg = new OpenFileDialog
            {
                Title = productType switch
                {
                    MidasProductType.Civil => "Select path to active MIDAS CIVIL NX file",
                    MidasProductType.Gen => "Select path to active MIDAS Gen NX file",
                    _ => throw new NotSupportedException($"Product {productType} is not supported")
                },
                Filter = productType switch
                {
                    MidasProductType.Civil => "MIDAS CIVIL NX project (*.mcb; *.mcbz) | *.mcb;*.mcbz",
                    MidasProductType.Gen => "MIDAS GEN NX project (*.mgb; *.mgbz; *.mgbx) | *.mgb;*.mgbz;*.mgbx",
                    _ => throw new NotSupportedException($"Product {productType} is not supported")
                }
            };
            // The dialog is owned by the application's active window when one exists, otherwise it
            // opens without an owner.
            var activeWindow = System.Windows.Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive);
            bool? result = false;
            if (activeWindow != null)
                result = dlg.ShowDialog(activeWindow);
            else
                result = dlg.ShowDialog();
            // ShowDialog returns a nullable bool; only an explicit true yields the file name, so
            // cancelling gives null.
            return result == true ? dlg.FileName : null;
        }
    }
}
