namespace PrideZa.Diagnostics.UserEvents
{
    public class ApplicationStartedEvent : IdeaUserEventImplementation
    {
        /// <summary>
        /// Sent once when an application starts; no label, value 0.
        /// </summary>
        public ApplicationStartedEvent() : base(EventCategories.Application, "application_started", "application started")
        {
        }
    }
}
