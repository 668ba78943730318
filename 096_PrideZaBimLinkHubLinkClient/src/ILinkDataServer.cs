using System.Threading.Tasks;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>A running LinkDataService server.</summary>
    public interface ILinkDataServer
    {
        /// <summary>The loopback port the server listens on.</summary>
        int Port { get; }

        Task ShutdownAsync();
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
