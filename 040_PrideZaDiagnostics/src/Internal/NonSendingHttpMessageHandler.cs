// Stands in for the network under the cross-platform (Seq) log sink: telemetry hosts are
// placeholders and nothing may leave this machine, so every request is answered here with
// 503 Service Unavailable and the sink keeps or drops its batches as it does when the server is down.
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Diagnostics.Internal
{
	internal class NonSendingHttpMessageHandler : HttpMessageHandler
	{
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			return Task.FromResult(new HttpResponseMessage(HttpStatusCode.ServiceUnavailable)
			{
				RequestMessage = request,
				ReasonPhrase = "Not sent: telemetry stays on this machine"
			});
		}
	}
}
