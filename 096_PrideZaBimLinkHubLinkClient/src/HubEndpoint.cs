using System;
using System.Globalization;
using System.IO;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>Where the HUB's registry listens.</summary>
    public sealed class HubEndpointInfo
    {
        public HubEndpointInfo(string host, int port)
        {
            Host = host;
            Port = port;
        } // end constructor

        public string Host { get; }

        public int Port { get; }

        /// <summary>The gRPC target, "host:port".</summary>
        public string Target => Host + ":" + Port.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The endpoint the HUB publishes when it starts: one line "host:port" in the endpoint file.
    /// A HUB that restarts on another port rewrites it, so it is read anew on every use.
    /// </summary>
    public static class HubEndpoint
    {
        /// <summary>When set, the endpoint file lies in this folder instead of the user's one.</summary>
        private const string FolderVariable = "IDEA_HUB_HOME";

        public const string FileName = "hub.endpoint";

        /// <summary>The loopback port a HUB listens on when nothing else is published.</summary>
        public const int DefaultPort = 50190;

        /// <summary>The endpoint file: in IDEA_HUB_HOME, else in the user's local application data.</summary>
        public static string FilePath
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable(FolderVariable);
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PrideZa", "BimLinkHub");
                }

                return Path.Combine(folder, FileName);
            }
        } // end property FilePath

        /// <summary>
        /// The published endpoint. False when none is published or the file cannot be read or
        /// parsed.
        /// </summary>
        public static bool TryRead(out HubEndpointInfo hub)
        {
            hub = null;
            string text;
            try
            {
                text = File.ReadAllText(FilePath).Trim();
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }

            var separator = text.LastIndexOf(':');
            if (separator <= 0
                || !int.TryParse(text.Substring(separator + 1), NumberStyles.None, CultureInfo.InvariantCulture, out var port)
                || port <= 0 || port > 65535)
            {
                return false;
            }

            hub = new HubEndpointInfo(text.Substring(0, separator), port);
            return true;
        } // end function TryRead

        /// <summary>
        /// The endpoint to reach the HUB at: the published one, or the default loopback port while
        /// none is published (a HUB about to be started).
        /// </summary>
        public static HubEndpointInfo Require()
        {
            return TryRead(out var hub) ? hub : new HubEndpointInfo("127.0.0.1", DefaultPort);
        } // end function Require
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
