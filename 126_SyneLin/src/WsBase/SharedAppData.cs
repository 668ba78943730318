using PrideZa.IoC;

namespace SyneLin.WsBase
{
    /// <summary>
    /// What the parts of one application share: the folder of its projects' temporary files and
    /// the application's container (007's Initializer sets them up).
    /// </summary>
    public static class SharedAppData
    {
        private static readonly object sync = new object();
        private static IIdeaContainer container;

        /// <summary>The folder of the application's temporary project files.</summary>
        public static string AppProjectTempDir { get; set; }

        /// <summary>The application's container, created on first use.</summary>
        public static IIdeaContainer Container
        {
            get
            {
                lock (sync)
                {
                    return container ??= new IdeaContainer();
                }
            }
        }
    }

    /// <summary>Where the application keeps its settings files.</summary>
    public static class SettingsStorage
    {
        /// <summary>The application's main folder, the settings files' folder.</summary>
        public static string AppMainDir { get; set; }
    }
}
