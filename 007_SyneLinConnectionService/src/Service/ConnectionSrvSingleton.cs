namespace SyneLin.ConnectionService.Service
{
    /// <summary>What the connection service shares within the process: its temporary folder (set by <see cref="Initializer.Init"/>).</summary>
    public static class ConnectionSrvSingleton
    {
        /// <summary>The folder of the service's temporary files.</summary>
        public static string AppTempDir { get; set; }
    }
}
