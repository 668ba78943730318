/*
 * Project event for imported connections: the label names the BIM app and bulk flag, the value is
 * the connection count, defaulting to 1.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ProjectConnectionsImportEvent : ProjectEvent
    {
        public ProjectConnectionsImportEvent(string bimAppName, bool bulk, int connectionsCount = 1) : base(
            "project_connections_imported", 
            "connections imported.",
            $"BIM app {bimAppName}, bulk = {bulk}.",
            connectionsCount)
        {
        }
    }
}
