using PrideZa.BimApiLink.Hooks;

namespace PrideZa.ZennefenGrpcLink
{
    /// <summary>
    /// IScopeHook implementation that calls <see cref="ApiConnector.Connect"/> when a scope begins;
    /// nothing is done when it ends.
    /// </summary>
    internal class ApiConnectorHook : IScopeHook
    {
        private readonly ApiConnector _connector;

        public ApiConnectorHook(ApiConnector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Runs before each scope. Connect only logs, so a closed session is never reopened here.
        /// </summary>
        public void PreScope()
        {
            _connector.Connect();
        }

        public void PostScope()
        {
        }
    }
}
