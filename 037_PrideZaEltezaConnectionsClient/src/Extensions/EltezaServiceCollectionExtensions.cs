/*
 * Registers the Elteza integration in a dependency-injection container: a typed HTTP client for
 * the main API, a second typed client for the anonymous connector, and the code-list,
 * anchor-filter, design-store and service implementations. Both clients take their base address
 * from the user information getter's Elteza URL value, fall back to fixed addresses, and log the
 * address they end up using. The main client sends fixed test headers against Docker and uses an
 * authentication handler otherwise. The anonymous client always authenticates and retries
 * transient failures.
 */
using System;
using PrideZa.Common;
using PrideZa.Diagnostics;
using PrideZa.Elteza.ConnectionsClient.AnchorFilters;
using PrideZa.Elteza.ConnectionsClient.CodeLists;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.License.Tools;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Polly;
using Polly.Contrib.WaitAndRetry;

namespace PrideZa.Elteza.ConnectionsClient.Extensions;

/// <summary>
/// Service collection source extensions.
/// </summary>
public static class EltezaServiceCollectionExtensions
{
	/// <summary>
	/// A single logger, created once, is shared by both clients for their base-address messages.
	/// </summary>
	private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("solution.repository", LoggerCreationOptions.PersistentlyEnabled);

	/// <summary>
	/// Adds the elteza API to the provided <paramref name="serviceCollection" />.
	/// </summary>
	/// <param name="serviceCollection">The service collection.</param>
	/// <param name="runAgainstDocker">Flag indicating whether the client should run against a Docker container instead of using real Elteza API.</param>
	/// <returns>
	/// Service collection with elteza api added.
	/// </returns>
	public static IServiceCollection AddEltezaIntegration(this IServiceCollection serviceCollection, bool runAgainstDocker)
	{
		// The service always needs the typed client; the flag picks its fallback address (the
		// IDEA_ELTEZA_URL environment variable wins over both) and how it identifies the user.
		string fallbackUrl = runAgainstDocker
			? "http://localhost:63970/external/api/embercalculationintegration/"
			: "https://staging.connector.example/external/api/embercalculationintegration/";
		IHttpClientBuilder apiClient = serviceCollection
			.AddHttpClientWithBaseAddressByEnvironmentType<IEltezaApiClient, EltezaApiClient>((ideaCurrentUserInformationGetter) =>
				{
					return ideaCurrentUserInformationGetter.GetEltezaUrlEnvironmentValue();
				}, fallbackUrl, fallbackUrl, (provider, client) =>
				{
					ideaLogger.LogDebug($"Base address for the Elteza service is '{client.BaseAddress}'.");
				})
			.AddCorrelationIdEnricher()
			.AddRequestLogger("con.elteza.httprequest")
			.ConfigurePrimaryHttpMessageHandlerWithProxy();
		// The headers go into the client configuration, so every request from this typed client
		// carries them.
		if (runAgainstDocker)
		{
			apiClient.ConfigureHttpClient((client) =>
				{
					client.DefaultRequestHeaders.Add("HC-UID", "test-user-id");
					client.DefaultRequestHeaders.Add("HC-User", "test-user-name");
				});
		}
		else
		{
			apiClient.AddAuthenticationHttpMessageHandler();
		}

		serviceCollection
			.AddEltezaConnectorAnonymous<IEltezaAnonymousApiClient, EltezaAnonymousApiClient>();
		serviceCollection
			.AddSingleton<IEltezaAnonymousService, EltezaAnonymousService>();

		// Code lists are transient, so each resolution gets a new source, while the anchor filter
		// source, design store and service are singletons kept for the container's lifetime.
		serviceCollection
			.AddTransient<IEltezaCodeListsSource, EmbeddedEltezaCodeListsSource>()
			.AddSingleton<IEltezaAnchorFilterSource, FakeEltezaAnchorFilterSource>();

		serviceCollection.AddSingleton<IEltezaDesignStore, EltezaDesignStore>();
		serviceCollection.AddSingleton<IEltezaService, EltezaService>();

		return serviceCollection;
	}

	/// <summary>
	/// Registers TImplementation as the typed HTTP client for TClient and points it at the Elteza
	/// address with the anonymous prefix. A null or empty environment value is passed on without
	/// the prefix.
	/// </summary>
	public static IServiceCollection AddEltezaConnectorAnonymous<TClient, TImplementation>(this IServiceCollection serviceCollection)
		where TClient : class
		where TImplementation : class, TClient
	{
		serviceCollection
			.AddHttpClientWithBaseAddressByEnvironmentType<TClient, TImplementation>(
				(ideaCurrentUserInformationGetter) =>
				{
					string baseUrl = ideaCurrentUserInformationGetter.GetEltezaUrlEnvironmentValue();

					return WithAnonymousPrefix(baseUrl);
				},
				EltezaUrlConstants.Anonymous("https://staging.connector.example"),
				EltezaUrlConstants.Anonymous("https://staging.connector.example"),
				(provider, client) =>
				{
					ideaLogger.LogDebug($"Base address for Elteza anonymous connector service is '{client.BaseAddress}'.");
				})
			.AddTransientHttpErrorPolicy(p => p.WaitAndRetryAsync(Backoff.DecorrelatedJitterBackoffV2(TimeSpan.FromSeconds(1), 3)))
			.AddCorrelationIdEnricher()
			.AddAuthenticationHttpMessageHandler()
			.AddRequestLogger("Elteza.connector.anonymous" + ".httprequest")
			.ConfigurePrimaryHttpMessageHandlerWithProxyAndDecompression();

		return serviceCollection;
	}

	/// <summary>
	/// Runs a non-empty base URL through EltezaUrlConstants.Anonymous and returns null or empty
	/// input unchanged.
	/// </summary>
	private static string WithAnonymousPrefix(string baseUrl)
	{
		if (!string.IsNullOrEmpty(baseUrl))
		{
			return EltezaUrlConstants.Anonymous(baseUrl);
		}

		return baseUrl;
	}
}
