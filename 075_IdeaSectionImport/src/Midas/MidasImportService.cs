/*
 * Finds MIDAS credentials and checks them against a running instance. ConnectAsync tries each
 * product in order; for each it builds one candidate from FindConnection and one from the token
 * manager's stored URL and key, validates each distinct candidate through TryAuthorizeAsync and
 * returns the first that passes. AuthorizeAsync trims caller values, so " base/ " becomes "base",
 * then validates the same way. Token managers come from the factory on every call.
 */
using MidasNX.Contracts.Models;
using MidasNX.Client.Services;

using PrideZa.Common.Tools;
using PrideZa.Diagnostics;

namespace IdeaSection.Import.Midas;

/// <summary>
/// Locates a running MIDAS application and validates credentials stored in the Windows Credential Store.
/// </summary>
public class MidasImportService : IMidasImportService
{
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(
        "ideasection.import.midas.midasimportservice",
        LoggerCreationOptions.Default);

    /// <summary>
    /// The order sets priority: Civil is tried before NX.
    /// </summary>
    private static readonly MidasProductType[] ProductTypes = [MidasProductType.Civil, MidasProductType.NX];

    private readonly Func<MidasProductType, IMidasTokenManager> tokenManagerFactory;

    /// <summary>
    /// Initializes a new instance of the <see cref="MidasImportService"/> class.
    /// </summary>
    /// <param name="credentialManager">Windows Credential Manager used by the MIDAS token managers.</param>
    public MidasImportService(IWindowsCredentialManager credentialManager)
        : this(productType => MidasTokenManagerFactory.Create(productType, credentialManager))
    {
    }

    /// <summary>
    /// The public constructor delegates here; another factory can be passed in directly.
    /// </summary>
    internal MidasImportService(Func<MidasProductType, IMidasTokenManager> tokenManagerFactory)
    {
        this.tokenManagerFactory = tokenManagerFactory;
    }

    /// <inheritdoc />
    public async Task<MidasConnection?> ConnectAsync()
    {
        foreach (MidasProductType productType in ProductTypes)
        {
            IMidasTokenManager tokenManager = tokenManagerFactory(productType);

            // Null values become empty strings so the candidate can still be built;
            // TryAuthorizeAsync then rejects it.
            MidasConnection[] attempts =
            [
                FindConnection(productType),
                new MidasConnection(productType, tokenManager.GetStoredMidasUrl() ?? string.Empty, tokenManager.GetStoredMapiKey() ?? string.Empty)
            ];

            // Records compare by value, so two identical candidates are validated only once.
            foreach (MidasConnection attempt in attempts.Distinct())
            {
                MidasConnection? connection = await TryAuthorizeAsync(tokenManager, attempt);
                if (connection is not null)
                {
                    return connection;
                }
            }
        }

        return null;
    }

    /// <inheritdoc />
    public MidasConnection FindConnection(MidasProductType productType)
    {
        IMidasTokenManager tokenManager = tokenManagerFactory(productType);

        return new MidasConnection(
            productType,
            tokenManager.GetMidasUrl() ?? string.Empty,
            tokenManager.GetMapiKey() ?? string.Empty);
    }

    /// <inheritdoc />
    public Task<MidasConnection?> AuthorizeAsync(MidasConnection connection)
    {
        // The with expression copies the record, leaving the caller's instance unchanged.
        MidasConnection normalized = connection with
        {
            BaseUrl = connection.BaseUrl.Trim().TrimEnd('/'),
            MapiKey = connection.MapiKey.Trim()
        };

        return TryAuthorizeAsync(tokenManagerFactory(connection.ProductType), normalized);
    }

    private static async Task<MidasConnection?> TryAuthorizeAsync(IMidasTokenManager tokenManager, MidasConnection connection)
    {
        // An empty URL or key returns null without calling the token manager.
        if (string.IsNullOrEmpty(connection.BaseUrl) || string.IsNullOrEmpty(connection.MapiKey))
        {
            ideaLogger.LogDebug("No API connection for MIDAS {ProductType}", connection.ProductType);
            return null;
        }

        if (!await tokenManager.ValidateMapiKeyAsync(connection.BaseUrl, connection.MapiKey))
        {
            return null;
        }

        ideaLogger.LogInformation("Connected to MIDAS {ProductType} at {BaseUrl}", connection.ProductType, connection.BaseUrl);
        return connection;
    }
}
