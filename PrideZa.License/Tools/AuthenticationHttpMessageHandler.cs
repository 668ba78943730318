using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.License.Tools
{
	/// <summary>Gives the access token of the signed-in user, or null when no one is signed in.</summary>
	public interface IAccessTokenProvider
	{
		Task<string> GetAccessTokenAsync(CancellationToken cancellationToken);
	}

	/// <summary>Adds the signed-in user's bearer token to the requests of an HTTP client.</summary>
	public static class AuthenticationHttpClientBuilderExtensions
	{
		/// <summary>
		/// Each request carries "Authorization: Bearer {token}" when an <see cref="IAccessTokenProvider"/>
		/// is registered and gives a token; otherwise it goes out without one.
		/// </summary>
		public static IHttpClientBuilder AddAuthenticationHttpMessageHandler(this IHttpClientBuilder builder)
			=> builder.AddHttpMessageHandler(provider => new AuthenticationHttpMessageHandler(provider.GetService<IAccessTokenProvider>()));
	}

	internal sealed class AuthenticationHttpMessageHandler : DelegatingHandler
	{
		private readonly IAccessTokenProvider tokenProvider;

		public AuthenticationHttpMessageHandler(IAccessTokenProvider tokenProvider)
		{
			this.tokenProvider = tokenProvider;
		}

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			if (tokenProvider != null && request.Headers.Authorization == null)
			{
				string token = await tokenProvider.GetAccessTokenAsync(cancellationToken).ConfigureAwait(false);
				if (!string.IsNullOrEmpty(token))
				{
					request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
				}
			}

			return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
		}
	}
}
