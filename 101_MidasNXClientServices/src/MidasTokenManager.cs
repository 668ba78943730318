/*
 * Gives out the base URL and MAPI key of one product type from two places: the credential store,
 * read afresh on every stored-value call, and a process-wide table of pairs the API has accepted.
 * ValidateMapiKeyAsync is the only writer of that table. GetMidasUrl and GetMapiKey therefore
 * return null until a validation of that product has succeeded in this process, through any
 * instance. A refused pair leaves the table as it was.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading.Tasks;
using MidasNX.Contracts.Models;
using Newtonsoft.Json;
using PrideZa.Common.Tools;
using PrideZa.Diagnostics;

namespace MidasNX.Client.Services
{
    /// <summary>
    /// <see cref="IMidasTokenManager"/> of one product. Credentials come from the entries that
    /// MidasNX.IntegrationTool writes to the credential store; a pair that the API accepted is kept
    /// for the rest of the process as the running application's.
    /// </summary>
    internal sealed class MidasTokenManager : IMidasTokenManager
    {
        private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("midasnx.client.services.midastokenmanager");

        /// <summary>
        /// Static, so every instance of one product type sees the same pair; when validations of
        /// one product overlap, the last to succeed wins.
        /// </summary>
        private static readonly ConcurrentDictionary<MidasProductType, (string Url, string Key)> running = new();

        private readonly MidasProductType productType;
        private readonly IWindowsCredentialManager credentialManager;

        public MidasTokenManager(MidasProductType productType, IWindowsCredentialManager credentialManager)
        {
            this.productType = productType;
            this.credentialManager = credentialManager;
        }

        public string GetMidasUrl() => running.TryGetValue(productType, out var connection) ? connection.Url : null;

        public string GetMapiKey() => running.TryGetValue(productType, out var connection) ? connection.Key : null;

        public string GetStoredMidasUrl() => credentialManager.LoadToken(MidasNXConstants.MAPIKEY_WIN_BASE_URL);

        /// <summary>
        /// Civil reads its own entry, and every other product type reads the Gen entry; both
        /// products share one base URL entry.
        /// </summary>
        public string GetStoredMapiKey() => credentialManager.LoadHalvedToken(
            productType == MidasProductType.Civil ? MidasNXConstants.MAPIKEY_WIN_CRED : MidasNXConstants.MAPIKEY_GEN_WIN_CRED);

        public async Task<bool> ValidateMapiKeyAsync(string baseUrl, string mapiKey)
        {
            // Only transport, address and response-parsing failures count as a refusal; any other
            // exception reaches the caller and leaves the table unchanged.
            try
            {
                using MidasBaseHttpClient client = productType == MidasProductType.Civil
                    ? new MidasCivilNXHttpClient(logger, baseUrl, mapiKey)
                    : new MidasGenNXHttpClient(logger, baseUrl, mapiKey);
                await client.CheckApiAvailabilityAsync();
            }
            catch (Exception ex) when (ex is HttpRequestException or UriFormatException or JsonException)
            {
                logger.LogDebug("MIDAS {ProductType} at {BaseUrl} refused the MAPI key: {Message}", productType, baseUrl, ex.Message);
                return false;
            }

            // Reached only after the availability check has returned, and replaces any earlier
            // pair of this product.
            running[productType] = (baseUrl, mapiKey);
            return true;
        }
    }
}
