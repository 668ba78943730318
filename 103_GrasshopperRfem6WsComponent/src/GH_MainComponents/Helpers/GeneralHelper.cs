/*
 * Builds the HTTP binding for the web-service client.
 */
using System;
using System.ServiceModel;

namespace GrasshopperRfem6WsComponent.GH_MainComponents.Helpers
{
	public static class GeneralHelper
	{
		/// <summary>
		/// Timeouts are in minutes: by default 10 for send and receive and 5 for open and close.
		/// Replies up to 50,000,000 bytes are accepted, and the system default proxy is used.
		/// </summary>
		public static BasicHttpBinding GetBinding( int timeout = 10, int openCloseTimeout = 5)
		{
			var binding = new BasicHttpBinding();
			binding.OpenTimeout = TimeSpan.FromMinutes(openCloseTimeout);
			binding.CloseTimeout = TimeSpan.FromMinutes(openCloseTimeout);
			binding.SendTimeout = TimeSpan.FromMinutes(timeout);
			binding.ReceiveTimeout = TimeSpan.FromMinutes(timeout);
			binding.MaxReceivedMessageSize = 50000000;
			binding.UseDefaultWebProxy = true;
			return binding;
		}
	}
}
