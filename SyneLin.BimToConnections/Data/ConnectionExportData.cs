using System;
using System.Collections.Generic;
using SyneLin.Common;

namespace SyneLin.BimToConnections.Data
{
    /// <summary>The connection export data of the open BIM project, as the service opens it.</summary>
    public class ConnectionExportData
    {
    }

    /// <summary>One connection (joint) of the BIM project: its node and the members meeting there.</summary>
    public class ConnectionDescriptionData
    {
        public string ConnectionName { get; set; }

        public ModelItemIdentifier Node { get; set; }

        public string NodeName { get; set; }

        public int ElementCount { get; set; }

        public bool IsSupport { get; set; }

        /// <summary>The names of the design members meeting in the node.</summary>
        public string DesignMembers { get; set; }
    }

    /// <summary>The connections of the BIM project by node number, as the service sends them.</summary>
    public class ConnectionDescriptonDictMessenger
    {
        public Dictionary<int, ConnectionDescriptionData> Connections { get; set; } = new Dictionary<int, ConnectionDescriptionData>();
    }
}
