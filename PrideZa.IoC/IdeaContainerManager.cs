namespace PrideZa.IoC
{
    /// <summary>
    /// The application's shared container, for code that has no container handed to it.
    /// </summary>
    public static class IdeaContainerManager
    {
        private static readonly object Sync = new object();
        private static IIdeaContainer container;

        /// <summary>
        /// The shared container, created on first use unless one was set before.
        /// </summary>
        public static IIdeaContainer Container
        {
            get
            {
                lock (Sync)
                {
                    return container ??= new IdeaContainer();
                }
            }

            set
            {
                lock (Sync)
                {
                    container = value;
                }
            }
        }
    }
}
