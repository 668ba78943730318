/*
 * Holds one joint row's field writes and passes them on to Data only when something was written
 * since the last pass. Each setter stores its value and marks the wrapper written; CanUpdate then
 * copies all six fields together and clears the mark, so a second call with no writes between
 * returns false and leaves Data as it was.
 */
using SyneLin.BimToConnections.Data;
using SyneLin.Common;
using SyneLin.WsBase;

namespace SyneLin.BimToConnections.Client.Main.W
{
    /// <summary>
    /// The data of one joint row (<see cref="ConnectionDescriptionDataVM"/>): the row writes its
    /// fields here, and <see cref="CanUpdate"/> passes what was written on to <see cref="Data"/>.
    /// </summary>
    public class ConnectionDescriptionDataWrapper : IDiWrapper
    {
        /// <summary>
        /// Set by every setter, even one that writes the value already held, and cleared only by
        /// CanUpdate.
        /// </summary>
        private bool written;
        private string connectionName;
        private ModelItemIdentifier node;
        private string nodeName;
        private int elementCount;
        private bool isSupport;
        private string designMembers;

        /// <summary>The joint's data as last passed on.</summary>
        public ConnectionDescriptionData Data { get; } = new ConnectionDescriptionData();

        public string ConnectionName { get => connectionName; set { connectionName = value; written = true; } }

        public ModelItemIdentifier Node { get => node; set { node = value; written = true; } }

        public string NodeName { get => nodeName; set { nodeName = value; written = true; } }

        public int ElementCount { get => elementCount; set { elementCount = value; written = true; } }

        public bool IsSupport { get => isSupport; set { isSupport = value; written = true; } }

        public string DesignMembers { get => designMembers; set { designMembers = value; written = true; } }

        public bool CanUpdate()
        {
            if (!written)
            {
                return false;
            }

            Data.ConnectionName = connectionName;
            Data.Node = node;
            Data.NodeName = nodeName;
            Data.ElementCount = elementCount;
            Data.IsSupport = isSupport;
            Data.DesignMembers = designMembers;
            // Cleared after the copy so the next call reports false until another setter runs.
            written = false;
            return true;
        }
    }
}
