/*
 * Project event project_code_selected whose label carries the selected code, e.g. "Code X."
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ProjectNationalCodeSelectedEvent : ProjectEvent
    {
        public ProjectNationalCodeSelectedEvent(string code) : base("project_code_selected", "code selected", $"Code {code}.")
        {
        }
    }
}
