/*
 * Project event project_exported; source and target go into the action text and the project name
 * into the label.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ProjectExportedEvent : ProjectEvent
    {
        public ProjectExportedEvent(string exportedFrom, string exportedTo, string projectName) : base(
            "project_exported",
            $"Project export from {exportedFrom} to {exportedTo}",
            $"project: {projectName}")
        {
        }
    }
}
