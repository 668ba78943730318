/*
 * Data recorder type table for ConnectionExportDal; it adds nothing to its base.
 */
using SyneLin.Common;

namespace SyneLin.BimToConnections.Client
{
    public class TypeTable : WsDataRecorderTypeTable
    {
        static TypeTable()
        {
        }
    }
}
