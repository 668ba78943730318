using System;
using System.Diagnostics;
using System.IO;
using PrideZa.Plugin.Utilities;

namespace PrideZa.BimLinkHub.LinkClient
{
    public static class HubExeLocator
    {
        /// <summary>
        /// When set, this folder is searched before all other locations.
        /// </summary>
        private const string OverrideVariable = "IDEA_HUB_BIN";

        /// <summary>
        /// Search order: the override folder, then near the link folder, then the product install
        /// folder. If none of these has the file, a path in the link folder is returned even though
        /// nothing exists there.
        /// </summary>
        public static string Resolve(string exeName)
        {
            return Resolve(exeName, LinkFolder(), Environment.GetEnvironmentVariable(OverrideVariable), InstallFolder);
        } // end function Resolve

        /// <summary>
        /// Takes every location as a parameter, so the order can be exercised without the
        /// environment or an install.
        /// </summary>
        internal static string Resolve(
            string exeName,
            string linkFolder,
            string overrideFolder,
            Func<string> installFolder)
        {
            if (!string.IsNullOrEmpty(overrideFolder))
            {
                var overrideCandidate = Path.Combine(overrideFolder, exeName);
                if (File.Exists(overrideCandidate)) return overrideCandidate;
            }

            if (HubExecutables.TryFindNear(linkFolder, exeName, out var beside))
            {
                return beside;
            }

            var install = installFolder();
            if (!string.IsNullOrEmpty(install))
            {
                var overhaul = Path.Combine(install, exeName);
                // Only this branch makes the result a full path; the other branches return the
                // path as it was combined.
                if (File.Exists(overhaul)) return Path.GetFullPath(overhaul);
            }

            return Path.Combine(linkFolder, exeName);
        } // end function Resolve

        /// <summary>
        /// The folder the link DLL itself lives in, or the application base directory when its
        /// location is unknown.
        /// </summary>
        private static string LinkFolder()
        {
            var location = typeof(HubExeLocator).Assembly.Location;
            // Location is empty for an assembly loaded from bytes.
            return string.IsNullOrEmpty(location) ? AppContext.BaseDirectory : Path.GetDirectoryName(location);
        } // end function LinkFolder

        /// <summary>
        /// Looks up the install folder by this assembly's product major.minor, for example "21.1".
        /// Any failure gives null, which skips that search step.
        /// </summary>
        private static string InstallFolder()
        {
            try
            {
                var version = FileVersionInfo.GetVersionInfo(typeof(HubExeLocator).Assembly.Location);
                return PrideZaSetupTools.GetPrideZaInstallDir(
                    string.Format("{0}.{1}", version.ProductMajorPart, version.ProductMinorPart));
            }
            catch
            {
                return null;
            }
        } // end function InstallFolder
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
