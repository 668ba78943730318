using System;
using PrideZa.Diagnostics;

namespace CI.EyeshotStarter
{
    /// <summary>
    /// Starts Eyeshot for the views the analysis library creates: its licence is unlocked once per
    /// process with the key the host gives.
    /// </summary>
    public static class ViewPortCreator
    {
        private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("ci.eyeshot.starter");
        private static readonly object sync = new object();
        private static bool licenseInitialized;

        /// <summary>The Eyeshot licence key of the product; the host sets it before the views are created.</summary>
        public static string LicenseKey { get; set; }

        /// <summary>
        /// Unlocks Eyeshot's licence the first time it is called. A refused unlock is logged and not
        /// tried again; Eyeshot then stays locked.
        /// </summary>
        public static void InitializeEyeShotLicense()
        {
            lock (sync)
            {
                if (licenseInitialized)
                {
                    return;
                }

                licenseInitialized = true;
                try
                {
                    devDept.LicenseManager.Unlock(LicenseKey);
                }
                catch (Exception ex)
                {
                    logger.LogWarning("The Eyeshot licence was not unlocked", ex);
                }
            }
        }
    }
}
