using MidasNX.Contracts.Models;
using PrideZa.Common.Tools;

namespace MidasNX.Client.Services
{
    public static class MidasTokenManagerFactory
    {
        /// <summary>The token manager of <paramref name="productType"/> (Civil, or Gen NX).</summary>
        public static IMidasTokenManager Create(MidasProductType productType, IWindowsCredentialManager credentialManager)
        {
            return new MidasTokenManager(productType, credentialManager);
        }
    }
}
