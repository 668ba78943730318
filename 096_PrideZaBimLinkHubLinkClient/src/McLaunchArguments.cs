using System;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// The arguments a Model Coordinator starts a host link with: <c>&lt;pid&gt; MC &lt;mcId&gt;</c>, the host's
    /// process id, the word MC, and the Model Coordinator's registration id.
    /// </summary>
    public static class McLaunchArguments
    {
        public const string Marker = "MC";

        /// <summary>
        /// True when the arguments are in the Model Coordinator form. A first argument that is not a
        /// number gives a pid of 0, and a missing or blank id gives null; the caller refuses both.
        /// </summary>
        public static bool TryParse(string[] args, out int pid, out string mcId)
        {
            pid = 0;
            mcId = null;
            if (args == null || args.Length < 2 || !string.Equals(args[1], Marker, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            if (!int.TryParse(args[0], out pid) || pid < 0)
            {
                pid = 0;
            }

            mcId = args.Length > 2 && !string.IsNullOrWhiteSpace(args[2]) ? args[2] : null;
            return true;
        } // end function TryParse
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
