using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using PrideZa.IoC;
using SyneLin.BimToConnections.Data;
using SyneLin.BimToConnections.Service;
using SyneLin.Common;

namespace SyneLin.BimToConnections.Client
{
    /// <summary>
    /// The view model of the connection export plug-in (its controller): the joints of the project
    /// listed by the service, and the project generation and CSV export of the selected ones. The
    /// plug-in creates it from its container when first entered. The exports, which ask the user
    /// where to save, are in <c>ConnectionExportVM.Windows.cs</c>.
    /// </summary>
    public partial class ConnectionExportVM : INotifyPropertyChanged
    {
        private readonly IIdeaContainer container;
        private readonly IConnectionExportDal dal;

        public ConnectionExportVM(IIdeaContainer container, IConnectionExportDal dal)
        {
            this.container = container;
            this.dal = dal ?? throw new ArgumentNullException(nameof(dal));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The joints of the project, one row each.</summary>
        public ObservableCollection<ConnectionDescriptionDataVM> Connections { get; } = new ObservableCollection<ConnectionDescriptionDataVM>();

        /// <summary>Opens the service's data and lists the project's joints.</summary>
        public void EnterPlugin()
        {
            dal.Open(opened =>
            {
                if (opened)
                {
                    dal.GetConnectionList(SetConnections);
                }
            });
        }

        /// <summary>Drops the list and closes the service's data.</summary>
        public void LeavePlugin()
        {
            Connections.Clear();
            dal.Close(null);
        }

        /// <summary>The items of <paramref name="items"/> the service can export a connection of.</summary>
        public void FilterItemsApplicable(IEnumerable<ModelItemIdentifier> items, Action<IEnumerable<ModelItemIdentifier>> callback)
        {
            if (dal is ConnectionExportDal exportDal)
            {
                exportDal.FilterItemsApplicable(items.ToList(), result => callback?.Invoke(result));
            }
        }

        /// <summary>The topology code of the joint in the node <paramref name="nodeId"/>.</summary>
        public void GetTopologyCode(int nodeId, Action<ulong> callback)
        {
            dal.GetTopologyCode(nodeId, callback);
        }

        private void SetConnections(ConnectionDescriptonDictMessenger list)
        {
            Connections.Clear();
            if (list?.Connections != null)
            {
                foreach (ConnectionDescriptionData data in list.Connections.Values)
                {
                    Connections.Add(new ConnectionDescriptionDataVM(data, container));
                }
            }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Connections)));
        }

        private List<int> SelectedNodes()
            => Connections.Where(c => c.IsSelected && c.Node != null).Select(c => c.Node.Id).ToList();
    }
}
