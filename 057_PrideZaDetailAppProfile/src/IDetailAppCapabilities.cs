namespace PrideZa.Detail.AppProfile
{
    /// <summary>
    /// Lets callers check the restriction rule without depending on the app profile.
    /// </summary>
    public interface IDetailAppCapabilities
    {
        /// <summary>
        /// Gets a value indicating whether Detail should apply the backend restrictions.
        /// </summary>
        bool AppliesEntryBackendRestrictions { get; }
    }
}
