using System;
using System.Threading.Tasks;
using Grpc.Core;

namespace PrideZa.BimLinkHub.LinkClient
{
	/// <summary>
	/// Host-side check for the exactly-one-link-per-host rule. UI refuses the
	/// double-link before launching anything; this is the backstop for the
	/// launch paths that bypass the UI.
	/// </summary>
	public static class HubLinkGuard
	{
		/// <summary>
		/// True when the HUB holds a link for this host process id. FAILS OPEN:
		/// HUB not running, host with no known pid, or any query failure all
		/// answer false - the common path must stay silent.
		/// </summary>
		public static bool IsHostAlreadyLinked(int hostPid, string hostName, Action<string> log)
			=> IsHostAlreadyLinked(HubChannel.Create, hostPid, hostName, log);

		/// <summary>Channel-injectable seam for the query (tests).</summary>
		/// <param name="queryTimeout">Tests only - the production deadline is
		/// <see cref="HubLinkConnector.HostLinkedQueryTimeout"/>.</param>
		internal static bool IsHostAlreadyLinked(Func<string, ChannelBase> channelFactory,
			int hostPid, string hostName, Action<string> log, TimeSpan? queryTimeout = null)
		{
			// Every failure below, including timeouts and an unreachable HUB, ends in the catch
			// and answers false.
			try
			{
				// Task.Run: the synchronous callers may run under the host's
				// single-thread SynchronizationContext.
				return Task.Run(async () =>
				{
					// A fresh connector per query, disposed once the answer is in.
					using var connector = new HubLinkConnector(channelFactory, null, null, log);
					// The connector's own deadline applies unless a test passes one.
					if (queryTimeout != null) connector.HostLinkedQueryTimeout = queryTimeout.Value;
					return await connector.IsHostAlreadyLinkedAsync(hostPid);
				}).GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				// Fail open, but say so: a silent false here is the one place a
				// broken double-link guard would hide - and say WHICH host was
				// being asked about, not just "this one".
				log?.Invoke($"could not ask the HUB whether this {hostName} is already linked: {e.Message}");
				// GetAwaiter().GetResult() rethrows the inner exception, not an
				// AggregateException, so the logged message is the real cause.
				return false;
			}
		}
	}
}
