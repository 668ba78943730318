/*
 * Project event project_connections_synchronized: the label holds BIM app and bulk flag, the value
 * the connection count, defaulting to 1.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ProjectConnectionsSynchronizeEvent : ProjectEvent
    {
        public ProjectConnectionsSynchronizeEvent(string bimAppName, bool bulk, int connectionsCount = 1) : base(
            "project_connections_synchronized", 
            "connections synchronized.",
            $"BIM app {bimAppName}, bulk = {bulk}.",
            connectionsCount)
        {
        }
    }
}
