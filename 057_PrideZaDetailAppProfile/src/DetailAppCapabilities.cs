namespace PrideZa.Detail.AppProfile
{
    using System.Linq;

    using PrideZa.Common.AppProfile;

    /// <summary>
    /// Detail-specific capability flags derived from the global app profile.
    /// </summary>
    public sealed class DetailAppCapabilities : IDetailAppCapabilities
    {
        private readonly IAppRunningProfile _profile;

        public DetailAppCapabilities(IAppRunningProfile profile)
        {
            // A null profile is not rejected here; it only throws when the property is read. The
            // edition is re-read on every access, not cached.
            this._profile = profile;
        }

        /// <summary>
        /// True when the license edition of the running profile calls for the backend restrictions.
        /// </summary>
        public bool AppliesEntryBackendRestrictions => this._profile.LicenseEdition == LicenseEdition.Entry;
    }
}
