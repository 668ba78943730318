using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace SyneLin.BimToConnections.Client
{
    /// <summary>The exports of the connection export view model, saved where the user picks (WPF's save dialog).</summary>
    public partial class ConnectionExportVM
    {
        /// <summary>Generates a connection project of the selected joints and saves it where the user picks.</summary>
        public async Task GenerateProjectAsync()
        {
            List<int> nodes = SelectedNodes();
            if (nodes.Count == 0)
            {
                return;
            }

            byte[] project = null;
            await dal.GetConnectionProjectAsync(nodes, data => project = data);
            Save(project, Properties.Resources.ProjectFileFilter, ".ideaCon");
        }

        /// <summary>Saves the check results of the selected joints as CSV where the user picks.</summary>
        public void ResultsTo_csv()
        {
            List<int> nodes = SelectedNodes();
            if (nodes.Count == 0)
            {
                return;
            }

            dal.GetResultsTo_csv(nodes, data => Save(data, Properties.Resources.CsvFileFilter, ".csv"));
        }

        private static void Save(byte[] data, string filter, string extension)
        {
            if (data == null)
            {
                return;
            }

            var dialog = new Microsoft.Win32.SaveFileDialog { Filter = filter, DefaultExt = extension, AddExtension = true };
            if (dialog.ShowDialog() == true)
            {
                File.WriteAllBytes(dialog.FileName, data);
            }
        }
    }
}
