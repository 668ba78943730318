// Host of the multiplayer server (part 017): the in-memory stores, the sync hub at /hubs/sync, the REST
// controllers, and authentication as MULTIPLAYER__AUTH says. Start bound to loopback, e.g.
//   MULTIPLAYER__AUTH=disabled MULTIPLAYER__AUTH_ALLOW_ANONYMOUS=true dotnet run --project PrideZa.Multiplayer.Server.Host -- --urls http://127.0.0.1:5101
using System.Text;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.IdentityModel.Tokens;
using PrideZa.Multiplayer.Server.Core;
using PrideZa.Multiplayer.Server.Core.Auth;

// An unset or half-configured mode stops the start here rather than serving anonymously.
MultiplayerAuthOptions auth = MultiplayerAuthOptions.FromEnvironment();
auth.Validate();

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
// Registered before AddMultiplayerServer, whose TryAdd then keeps these options.
builder.Services.AddSingleton(auth);
builder.Services.AddControllers().AddApplicationPart(typeof(ServerModule).Assembly);
builder.Services.AddMultiplayerServer();

AuthenticationBuilder authentication = builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme);
if (auth.Mode != MultiplayerAuthMode.Disabled)
{
    authentication.AddJwtBearer(options =>
    {
        // CallerIdentity reads the token's own claim names ("sub", "email").
        options.MapInboundClaims = false;
        if (auth.Mode == MultiplayerAuthMode.Production)
        {
            options.Authority = auth.Authority;
        }
        else
        {
            options.TokenValidationParameters.ValidIssuer = auth.DevIssuer;
            options.TokenValidationParameters.IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(auth.DevSigningKey!));
        }
        // The options name no audience.
        options.TokenValidationParameters.ValidateAudience = false;
        // The header, or on the hub path the access_token query a WebSocket client sends.
        options.Events = new JwtBearerEvents
        {
            OnMessageReceived = context =>
            {
                context.Token = CallerIdentity.BearerToken(context.HttpContext);
                return Task.CompletedTask;
            },
        };
    });
}

WebApplication app = builder.Build();
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.MapMultiplayerHub();
app.Run();

/// <summary>The entry point, public for tests that start this host.</summary>
public partial class Program;
