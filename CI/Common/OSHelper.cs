namespace CI.Common
{
    /// <summary>
    /// Switches of the analysis library that depend on how the host runs it (007's Initializer sets
    /// them for a back end embedded in another application).
    /// </summary>
    public static class OSHelper
    {
        /// <summary>Whether the library's objects stop listening to weak events.</summary>
        public static bool DisableWeakEventListening { get; set; }
    }
}
