namespace ConModeler
{
    /// <summary>
    /// The connection modeler's data provider settings shared by the whole process: whether the
    /// FE model of a connection is calculated by the remote solver (007's Initializer and its
    /// UseRemoteConFemSolver property set it).
    /// </summary>
    public static class ConModelerDataProviderSingleton
    {
        /// <summary>Whether the FE model of a connection is calculated by the remote solver.</summary>
        public static bool UseRemoteConFemSolver { get; set; }
    }
}
