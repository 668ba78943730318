using System.ServiceModel;

namespace Zennefen.WS.Rfem6.Application
{
    public static class ClientExtensions
    {
        /// <summary>
        /// Ends the client's connection to the program: closes the channel, or aborts it when it has
        /// faulted (a faulted channel cannot be closed).
        /// </summary>
        public static void close_connection<TChannel>(this ClientBase<TChannel> client) where TChannel : class
        {
            if (client.State == CommunicationState.Faulted)
            {
                client.Abort();
                return;
            }
            try
            {
                client.Close();
            }
            catch (CommunicationException)
            {
                client.Abort();
            }
            catch (System.TimeoutException)
            {
                client.Abort();
            }
        }
    }
}
