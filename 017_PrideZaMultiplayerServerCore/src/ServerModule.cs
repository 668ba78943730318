using PrideZa.Multiplayer.Server.Core.Auth;
using PrideZa.Multiplayer.Server.Core.Sharing;
using PrideZa.Multiplayer.Server.Core.Storage;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Server.Core;

/// <summary>Host wiring (DI + hub mapping) for the multiplayer server.</summary>
public static class ServerModule
{
    /// <summary>
    /// Registers the sync services, the shared in-memory stores and the SignalR hub — everything the hub
    /// needs to operate. <paramref name="configureSignalR"/> lets the host layer transport/framing choices on top.
    /// </summary>
    public static IServiceCollection AddMultiplayerServer(this IServiceCollection services, Action<ISignalRServerBuilder>? configureSignalR = null)
    {
        // Singletons, so the controller and the hub share one store, registry and lock set across
        // all connections.
        services.AddSingleton<IProjectStore, InMemoryProjectStore>();
        // Sharing lives in its own store, separate from the op log.
        services.AddSingleton<ISharingStore, InMemorySharingStore>();
        services.AddSingleton<PresenceRegistry>();
        services.AddSingleton<LockRegistry>();
        // Hosts may supply their own directory client; otherwise the empty one is used.
        services.TryAddSingleton<ILicenseDirectoryClient, EmptyLicenseDirectoryClient>();
        // Hosts may register their own auth options first; otherwise defaults apply.
        services.TryAddSingleton(new MultiplayerAuthOptions());

        var signalR = services.AddSignalR(options =>
        {
            // Snapshots of big projects exceed SignalR's default receive limit; allow up to 20 MB.
            options.MaximumReceiveMessageSize = 20 * 1024 * 1024;
        });

        services.AddOptions<HubOptions>()
            .Configure<IHostEnvironment>((options, environment) =>
            {
                // Detailed hub errors go to clients only in Development.
                options.EnableDetailedErrors = environment.IsDevelopment();
            });

        // Runs after the defaults above, so host settings can override them.
        configureSignalR?.Invoke(signalR);

        // PostConfigure runs after every Configure, so it wraps whichever factory is in place by
        // then.
        services.AddOptions<ApiBehaviorOptions>()
            .PostConfigure<ILoggerFactory>((options, loggerFactory) =>
            {
                var logger = loggerFactory.CreateLogger(typeof(ServerModule).FullName!);
                // The previous factory is captured first; calling
                // options.InvalidModelStateResponseFactory inside the lambda would recurse into
                // itself.
                var respond = options.InvalidModelStateResponseFactory;
                options.InvalidModelStateResponseFactory = context =>
                {
                    LogRejectedRequest(logger, context);
                    return respond(context);
                };
            });

        return services;
    }

    /// <summary>Logs which request parameter failed binding, so a bare 400 is diagnosable.</summary>
    private static void LogRejectedRequest(ILogger logger, ActionContext context)
    {
        var invalid = string.Join(", ",
            context.ModelState.Where(entry => entry.Value?.Errors.Count > 0).Select(entry => entry.Key.Length == 0 ? "<request body>" : entry.Key));
        logger.LogWarning("[MP-SRV] HTTP {Method} {Path} BadRequest: invalid {Fields}.", context.HttpContext.Request.Method, context.HttpContext.Request.Path.Value, invalid);
    }

    /// <summary>Maps the multiplayer SignalR hub at the standard <c>/hubs/sync</c> endpoint.</summary>
    public static IEndpointRouteBuilder MapMultiplayerHub(this IEndpointRouteBuilder endpoints)
    {
        // Clients must connect on this exact path.
        endpoints.MapHub<SyncHub>("/hubs/sync");
        return endpoints;
    }
}
