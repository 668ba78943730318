using Grpc.Core;

namespace PrideZa.BimLinkHub.LinkClient
{
    public static class HubChannel
    {
        /// <summary>
        /// The client transport for the HubRegistry service.
        /// </summary>
        public static ChannelBase Create(string target)
        {
            // Each call builds a new channel. The caller owns it and must shut it down.
            return new Channel(target, ChannelCredentials.Insecure);
        } // end function Create
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
