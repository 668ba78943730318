using System;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.LinkClient
{
    public static class HubLog
    {
        /// <summary>
        /// The hub link's log lines, written to the plugin logger as information. A null logger
        /// drops them.
        /// </summary>
        public static Action<string> To(IPluginLogger logger)
        {
            return message => logger?.LogInformation(message);
        } // end function To
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
