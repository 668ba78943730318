using Zennefen.Api.Rfem;
using PrideZa.BimApiLink.Hooks;
using PrideZa.TellaVex;
using PrideZa.Diagnostics;
using System;

namespace PrideZa.ZennefenGrpcLink
{
    /// <summary>
    /// Owns the gRPC connection to Zennefen RFEM.
    /// </summary>
    internal class ApiConnector
    {
        private static readonly IIdeaLogger _logger           = Logger.Get("apiconnector");

        private RfemApplication? _zennefenApp;

        /// <summary>
        /// Constructor for ApiConnector where the connection to Zennefen
        /// is already established.
        /// </summary>
        public ApiConnector(RfemApplication validatedApp)
        {
            // The connection arrives already established, and this class takes over closing it.
            _zennefenApp = validatedApp;
        }

        /// <summary>
        /// Returns the <see cref="RfemApplication"/> if the link is connected to Zennefen,
        /// otherwise throws <see cref="InvalidOperationException"/>.
        /// </summary>
        public RfemApplication ZennefenApp
        {
            get
            {
                if (_zennefenApp is null) throw new InvalidOperationException("Not connected to Zennefen application.");

                return _zennefenApp;
            }
        }

        /// <summary>
        /// Connect only logs. It never reopens a session after Disconnect, so ZennefenApp keeps
        /// throwing from then on.
        /// </summary>
        public void Connect()
        {
            _logger.LogDebug("Session already established, skipping connect");
        }

        /// <summary>
        /// A second call only logs a warning. Once Close has run, the reference is cleared and
        /// ZennefenApp throws.
        /// </summary>
        public void Disconnect()
        {
            if (_zennefenApp is null)
            {
                _logger.LogWarning("Disconnect called but session was already closed");
                return;
            }

            _logger.LogInformation("Closing Zennefen session");
            _zennefenApp.Close();
            _zennefenApp = null;
        }

    }
}
