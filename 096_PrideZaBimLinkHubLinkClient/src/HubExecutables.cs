using System.IO;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>The programs a link starts: the HUB and the Model Coordinator.</summary>
    public static class HubExecutables
    {
        public const string Hub = "BimLinkHub.exe";

        public const string ModelCoordinator = "ModelCoordinator.exe";

        /// <summary>
        /// Looks for the program in the link's folder, then in the folder above it, where the
        /// product's programs sit when the link has a folder of its own.
        /// </summary>
        internal static bool TryFindNear(string linkFolder, string exeName, out string path)
        {
            path = null;
            if (string.IsNullOrEmpty(linkFolder))
            {
                return false;
            }

            var candidate = Path.Combine(linkFolder, exeName);
            if (!File.Exists(candidate))
            {
                var parent = Path.GetDirectoryName(Path.GetFullPath(linkFolder).TrimEnd(Path.DirectorySeparatorChar));
                candidate = parent == null ? null : Path.Combine(parent, exeName);
            }

            if (candidate == null || !File.Exists(candidate))
            {
                return false;
            }

            path = candidate;
            return true;
        } // end function TryFindNear
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
