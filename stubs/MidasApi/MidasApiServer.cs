// Stand-in for the web API of a running MIDAS NX application: on loopback only, it answers the
// routes of 101's clients under the product's prefix ("civil/..." or "gen/...") for callers that
// send the application's MAPI key in the "MAPI-Key" header. A missing or wrong key, or the other
// product's prefix, finds no connection: 404, which the client reports as "connection not found".
using System.Net;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace MidasApi;

public sealed class MidasApiOptions
{
    public const string DefaultUrl = "http://127.0.0.1:0";

    /// <summary>The key callers must send in the "MAPI-Key" header. Required.</summary>
    public string MapiKey { get; set; }

    /// <summary>Where to listen: http on a loopback address; port 0 lets the system choose.</summary>
    public string Url { get; set; } = DefaultUrl;

    /// <summary>The application that runs: "civil" (Civil NX) or "gen" (Gen NX).</summary>
    public string Product { get; set; } = "civil";

    /// <summary>The model file; null serves the built-in models/frame.json.</summary>
    public string ModelPath { get; set; }

    /// <summary>Where each call is logged; null logs nothing.</summary>
    public Action<string> Log { get; set; }
}

public sealed class MidasApiServer : IAsyncDisposable
{
    public const string KeyHeader = "MAPI-Key";

    private readonly WebApplication _app;
    private MidasModel _model;
    private int _disposed;

    private MidasApiServer(WebApplication app, MidasModel model)
    {
        _app = app;
        _model = model;
    }

    /// <summary>The model answered from; doc/open replaces it.</summary>
    public MidasModel Model => _model;

    /// <summary>The base URL to give the client, for example "http://127.0.0.1:5123/".</summary>
    public string BaseUrl { get; private set; }

    public static async Task<MidasApiServer> StartAsync(MidasApiOptions options)
    {
        if (string.IsNullOrEmpty(options.MapiKey))
        {
            throw new ArgumentException("The MIDAS NX API stand-in needs a MAPI key.");
        }
        string product = (options.Product ?? "civil").ToLowerInvariant();
        if (product != "civil" && product != "gen")
        {
            throw new ArgumentException($"Unknown product '{options.Product}': civil or gen.");
        }
        var url = new Uri(options.Url ?? MidasApiOptions.DefaultUrl);
        if (url.Scheme != Uri.UriSchemeHttp || !IPAddress.TryParse(url.Host.Trim('[', ']'), out IPAddress address) || !IPAddress.IsLoopback(address))
        {
            throw new ArgumentException($"The stand-in listens on loopback only (http://127.0.0.1:PORT), not on {options.Url}.");
        }

        var model = options.ModelPath == null ? MidasModel.LoadBuiltIn() : MidasModel.Load(options.ModelPath);
        var log = options.Log ?? (_ => { });

        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(o => o.Listen(address, url.Port));
        var app = builder.Build();
        var server = new MidasApiServer(app, model);

        // The key and the product prefix are checked before any route: without both there is no
        // connection to a running application.
        app.Use(async (context, next) =>
        {
            string[] segments = context.Request.Path.Value?.Split('/', StringSplitOptions.RemoveEmptyEntries) ?? [];
            bool keyMatches = context.Request.Headers.TryGetValue(KeyHeader, out var sent) && sent.ToString() == options.MapiKey;
            log($"{context.Request.Method} {context.Request.Path} key {(keyMatches ? "accepted" : "refused")}");
            if (!keyMatches || segments.Length == 0 || !segments[0].Equals(product, StringComparison.OrdinalIgnoreCase))
            {
                await Answer(context, StatusCodes.Status404NotFound, Message("No MIDAS NX connection found for this MAPI key."));
                return;
            }
            await next(context);
        });

        var api = app.MapGroup("/{product}");
        api.MapGet("/db/{table}", (string table) => server.DbAnswer(table, null));
        api.MapGet("/db/{table}/{id}", (string table, string id) => server.DbAnswer(table, id));
        api.MapGet("/view/select", () => Results.Text(server._model.Selection().ToJsonString(), "application/json"));
        api.MapPost("/post/table", async (HttpContext context) =>
        {
            JsonObject body = await ReadBody(context);
            JsonObject argument = body?["Argument"] as JsonObject;
            if (argument == null)
            {
                return Json(StatusCodes.Status400BadRequest, Message("The request has no Argument."));
            }
            return Json(StatusCodes.Status200OK, server._model.ForceTable(argument));
        });
        api.MapPost("/doc/open", async (HttpContext context) =>
        {
            JsonObject body = await ReadBody(context);
            string path = body?["Argument"]?.GetValue<string>();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return Json(StatusCodes.Status400BadRequest, Message($"The file '{path}' does not exist."));
            }
            try
            {
                server._model = MidasModel.Load(path);
            }
            catch (Exception ex) when (ex is System.Text.Json.JsonException or InvalidDataException)
            {
                return Json(StatusCodes.Status400BadRequest, Message($"The file '{path}' is not a MIDAS NX project: {ex.Message}"));
            }
            return Json(StatusCodes.Status200OK, Message($"Project '{path}' opened."));
        });
        app.MapFallback((HttpContext context) => Json(StatusCodes.Status404NotFound, Message($"No route {context.Request.Path}.")));

        await app.StartAsync();
        var bound = new Uri(app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First());
        server.BaseUrl = $"http://{url.Host}:{bound.Port}/";
        return server;
    }

    private IResult DbAnswer(string table, string id)
    {
        JsonObject answer = _model.Table(table, id);
        return answer == null
            ? Json(StatusCodes.Status404NotFound, Message($"No table '{table}'."))
            : Json(StatusCodes.Status200OK, answer);
    }

    private static JsonObject Message(string text) => new() { ["message"] = text };

    private static IResult Json(int status, JsonObject body) => Results.Text(body.ToJsonString(), "application/json", statusCode: status);

    private static async Task Answer(HttpContext context, int status, JsonObject body)
    {
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json";
        await context.Response.WriteAsync(body.ToJsonString());
    }

    private static async Task<JsonObject> ReadBody(HttpContext context)
    {
        try
        {
            return await JsonNode.ParseAsync(context.Request.Body) as JsonObject;
        }
        catch (System.Text.Json.JsonException)
        {
            return null;
        }
    }

    public async ValueTask DisposeAsync()
    {
        if (Interlocked.Exchange(ref _disposed, 1) == 1)
        {
            return;
        }
        await _app.StopAsync();
        await _app.DisposeAsync();
    }
}
