namespace PrideZa.FeatureFlags.Abstractions.Helpers
{
    /// <summary>
    /// Well-known file names for feature flags.
    /// </summary>
    public static class FeatureFlagsFiles
    {
        /// <summary>
        /// File name of the feature flags file.
        /// </summary>
        public const string FeatureFlagsFileName = "featureFlags.json";
    }
}
