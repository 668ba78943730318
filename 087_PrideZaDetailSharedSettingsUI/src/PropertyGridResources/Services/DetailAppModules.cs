using PrideZa.Common.AppProfile;
using PrideZa.Detail.AppProfile;

namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources.Services
{
    /// <summary>
    /// The modules of the Detail application the user's licence grants. The host hands over the
    /// running profile (built from the licence) at start, before any settings form is set up;
    /// without it no module is granted.
    /// </summary>
    public static class DetailAppModules
    {
        /// <summary>The running application's profile; null until the host sets it.</summary>
        public static IAppRunningProfile Profile { get; set; }

        /// <summary>
        /// The advanced module (the solver's advanced settings) comes with an edition that has no
        /// entry restrictions.
        /// </summary>
        public static bool IsAdvancedModuleAvailable()
        {
            return Profile != null && !new DetailAppCapabilities(Profile).AppliesEntryBackendRestrictions;
        }
    }
}
