using System.Diagnostics;
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Internal;

namespace PrideZa.Common;

/// <summary>Registration of typed HTTP clients whose base address depends on the environment.</summary>
public static class HttpClientBuilderExtensions
{
	/// <summary>Name of the header that carries the correlation id of a request.</summary>
	public const string CorrelationIdHeader = "X-Correlation-ID";

	/// <summary>
	/// Registers <typeparamref name="TClient"/> as a typed client. Its base address is the URL that
	/// <paramref name="environmentUrl"/> reads (an environment variable); when that is empty, the
	/// production URL in the production environment and the testing URL in any other.
	/// </summary>
	public static IHttpClientBuilder AddHttpClientWithBaseAddressByEnvironmentType<TClient, TImplementation>(
		this IServiceCollection services,
		Func<IIdeaCurrentUserInformationGetter, string> environmentUrl,
		string productionUrl,
		string testingUrl,
		Action<IServiceProvider, HttpClient>? configureClient = null)
		where TClient : class
		where TImplementation : class, TClient
	{
		return services.AddHttpClient<TClient, TImplementation>((provider, client) =>
		{
			IIdeaCurrentUserInformationGetter userInformation = provider.GetService<IIdeaCurrentUserInformationGetter>() ?? new IdeaCurrentUserInformationGetter();
			string url = environmentUrl(userInformation);
			if (string.IsNullOrEmpty(url))
			{
				url = userInformation.GetIdeaEnvironmentTypeString() == "production" ? productionUrl : testingUrl;
			}

			client.BaseAddress = new Uri(url);
			configureClient?.Invoke(provider, client);
		});
	}

	/// <summary>Gives every request a correlation id header (the current activity's trace id, or a new id), unless it has one.</summary>
	public static IHttpClientBuilder AddCorrelationIdEnricher(this IHttpClientBuilder builder)
		=> builder.AddHttpMessageHandler(() => new CorrelationIdHandler());

	/// <summary>Logs each request and its status code (or failure) to the logger <paramref name="loggerName"/>.</summary>
	public static IHttpClientBuilder AddRequestLogger(this IHttpClientBuilder builder, string loggerName)
		=> builder.AddHttpMessageHandler(() => new RequestLoggingHandler(IdeaDiagnostics.GetLogger(loggerName)));

	/// <summary>Sends through the system proxy with the default credentials.</summary>
	public static IHttpClientBuilder ConfigurePrimaryHttpMessageHandlerWithProxy(this IHttpClientBuilder builder)
		=> builder.ConfigurePrimaryHttpMessageHandler(() => CreateProxyHandler(DecompressionMethods.None));

	/// <summary>Like <see cref="ConfigurePrimaryHttpMessageHandlerWithProxy"/>, and accepts compressed responses.</summary>
	public static IHttpClientBuilder ConfigurePrimaryHttpMessageHandlerWithProxyAndDecompression(this IHttpClientBuilder builder)
		=> builder.ConfigurePrimaryHttpMessageHandler(() => CreateProxyHandler(DecompressionMethods.All));

	private static HttpClientHandler CreateProxyHandler(DecompressionMethods decompression) => new()
	{
		UseProxy = true,
		DefaultProxyCredentials = CredentialCache.DefaultCredentials,
		AutomaticDecompression = decompression,
	};

	private sealed class CorrelationIdHandler : DelegatingHandler
	{
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			if (!request.Headers.Contains(CorrelationIdHeader))
			{
				string id = Activity.Current?.TraceId.ToString() ?? Guid.NewGuid().ToString("N");
				request.Headers.Add(CorrelationIdHeader, id);
			}

			return base.SendAsync(request, cancellationToken);
		}
	}

	private sealed class RequestLoggingHandler : DelegatingHandler
	{
		private readonly IIdeaLogger logger;

		public RequestLoggingHandler(IIdeaLogger logger) => this.logger = logger;

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			Stopwatch watch = Stopwatch.StartNew();
			try
			{
				HttpResponseMessage response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
				logger.LogDebug($"{request.Method} {request.RequestUri} -> {(int)response.StatusCode} in {watch.ElapsedMilliseconds} ms");
				return response;
			}
			catch (Exception ex)
			{
				logger.LogWarning($"{request.Method} {request.RequestUri} failed after {watch.ElapsedMilliseconds} ms", ex);
				throw;
			}
		}
	}
}
