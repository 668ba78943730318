/*
 * Records a fixed Project event for a project opened from the launcher, taking no caller data.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ProjectOpenedEvent : IdeaUserEventImplementation
    {
        public ProjectOpenedEvent() : base(
            EventCategories.Project, 
            "project_opened_from_launcher", 
            "project opened from laucher")
        {
        }
    }
}
