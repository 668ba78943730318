using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CI.SceneDrw2D;
using SyneLin.BimToConnections.Data;
using SyneLin.Common;
using SyneLin.WsLib;

namespace SyneLin.BimToConnections.Service
{
    /// <summary>The connection export service of a BIM project, reached through the WS pipe.</summary>
    public interface IConnectionExport
    {
        /// <summary>Opens the project's connection data; null when it can't.</summary>
        ConnectionExportData OpenData();

        /// <summary>The project's connections.</summary>
        ConnectionDescriptonDictMessenger GetConnectionList();

        /// <summary>The topology code of the connection in the node <paramref name="nodeId"/>.</summary>
        InsignedLongParam GetTopologyCode(IntParam nodeId);

        /// <summary>The check results of the connections in <paramref name="nodes"/>, as CSV.</summary>
        byte[] GetResultsTo_csv(List<int> nodes);

        /// <summary>A connection project of the connections in <paramref name="nodes"/>.</summary>
        Task<byte[]> GetConnectionProjectAsync(List<int> nodes);

        /// <summary>The 2D scene of the members.</summary>
        Scene2D MemberScene2D();

        /// <summary>The items of <paramref name="items"/> the service can export a connection of.</summary>
        List<ModelItemIdentifier> FilterItemsApplicable(List<ModelItemIdentifier> items);
    }

    /// <summary>The client's data access layer to the connection export service (030's ConnectionExportDal).</summary>
    public interface IConnectionExportDal
    {
        ConnectionExportData MyConnectionExportData { get; }

        void Open(Action<bool> callback);

        void Close(Action<bool> callback);

        void GetConnectionList(Action<ConnectionDescriptonDictMessenger> callback);

        void GetTopologyCode(int nodeId, Action<ulong> callback);

        void GetResultsTo_csv(List<int> selectedNodes, Action<byte[]> callback);

        System.Threading.Tasks.Task GetConnectionProjectAsync(List<int> selectedNodes, Action<byte[]> callback);
    }

    /// <summary>The tasks of the connection export plug-in.</summary>
    public enum ConnectionExportTasks
    {
        ConnectionList,
    }
}

namespace SyneLin.BimToConnections.Service.Data
{
    /// <summary>Anchors the namespace of the service's data, which 030 imports.</summary>
    internal static class NamespaceAnchor
    {
    }
}
