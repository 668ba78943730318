using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Zennefen.WS.Authorization
{
    /// <summary>
    /// Identifies a web-service client to the program: every request the client sends afterwards
    /// carries the calling application's id and name as HTTP headers. It holds no key and grants
    /// nothing itself; what the program allows stays the program's decision.
    /// </summary>
    public static class ZennefenUnlocker
    {
        public const string ApplicationIdHeader = "Zennefen-Application-Id";
        public const string ApplicationNameHeader = "Zennefen-Application-Name";

        /// <summary>Must be called before the client's first operation (while its channel factory is still open to changes).</summary>
        public static void Unlock<TChannel>(ClientBase<TChannel> client, Guid applicationId, string applicationName) where TChannel : class
        {
            if (client == null)
                throw new ArgumentNullException(nameof(client));
            client.Endpoint.EndpointBehaviors.Add(new IdentityBehavior(applicationId, applicationName ?? string.Empty));
        }

        private sealed class IdentityBehavior : IEndpointBehavior, IClientMessageInspector
        {
            private readonly Guid applicationId;
            private readonly string applicationName;

            public IdentityBehavior(Guid applicationId, string applicationName)
            {
                this.applicationId = applicationId;
                this.applicationName = applicationName;
            }

            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) => clientRuntime.MessageInspectors.Add(this);
            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
            public void Validate(ServiceEndpoint endpoint) { }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                HttpRequestMessageProperty http;
                if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out object existing) && existing is HttpRequestMessageProperty found)
                    http = found;
                else
                {
                    http = new HttpRequestMessageProperty();
                    request.Properties[HttpRequestMessageProperty.Name] = http;
                }
                http.Headers[ApplicationIdHeader] = applicationId.ToString();
                http.Headers[ApplicationNameHeader] = applicationName;
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState) { }
        }
    }
}
