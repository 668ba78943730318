using System;
using System.Net;
using System.Net.Sockets;

namespace PrideZa.Plugin.Utilities
{
	/// <summary>Finds a TCP port on 127.0.0.1 that nothing listens on.</summary>
	public static class PortFinder
	{
		/// <summary>The first port from <paramref name="from"/> to <paramref name="to"/> (both included) that can be bound on 127.0.0.1.</summary>
		/// <exception cref="InvalidOperationException">Every port of the range is taken.</exception>
		public static int FindPort(int from, int to)
		{
			for (int port = from; port <= to; port++)
			{
				try
				{
					var listener = new TcpListener(IPAddress.Loopback, port);
					listener.Start();
					listener.Stop();
					return port;
				}
				catch (SocketException)
				{
				}
			}

			throw new InvalidOperationException($"No free port between {from} and {to}.");
		}
	}
}
