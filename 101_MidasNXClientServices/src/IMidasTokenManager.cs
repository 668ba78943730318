using System.Threading.Tasks;

namespace MidasNX.Client.Services
{
    /// <summary>
    /// The base URL and MAPI key of one Midas NX product: those of the running application known to
    /// this process, those kept in the credential store, and their check against the API.
    /// </summary>
    public interface IMidasTokenManager
    {
        /// <summary>Base URL of the running application last validated in this process, or null.</summary>
        string GetMidasUrl();

        /// <summary>MAPI key of the running application last validated in this process, or null.</summary>
        string GetMapiKey();

        /// <summary>Base URL kept in the credential store, or null.</summary>
        string GetStoredMidasUrl();

        /// <summary>MAPI key of the product kept in the credential store, or null.</summary>
        string GetStoredMapiKey();

        /// <summary>
        /// True when the application answers at <paramref name="baseUrl"/> and accepts
        /// <paramref name="mapiKey"/>; the pair then becomes the running application's.
        /// </summary>
        Task<bool> ValidateMapiKeyAsync(string baseUrl, string mapiKey);
    }
}
