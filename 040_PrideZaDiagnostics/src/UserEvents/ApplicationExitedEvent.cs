namespace PrideZa.Diagnostics.UserEvents
{
    public class ApplicationExitedEvent : IdeaUserEventImplementation
    {
        /// <summary>
        /// Sent when an application exits; the exit code is the value.
        /// </summary>
        public ApplicationExitedEvent(int exitCode = 0) : base(EventCategories.Application, "application_exited", "application exited", $"Exit code {exitCode}", exitCode)
        {
        }
    }
}
