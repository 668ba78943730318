namespace MidasNX.Contracts.Models
{
    /// <summary>
    /// Names shared by the Midas NX clients and the tools that store their credentials.
    /// </summary>
    public static class MidasNXConstants
    {
        /// <summary>Request header that carries the MAPI key on every call to the Midas API.</summary>
        public const string MAPI_HEADER = "MAPI-Key";

        /// <summary>Credential-store entry of the Civil NX MAPI key (kept in two halves).</summary>
        public const string MAPIKEY_WIN_CRED = "MidasNX.Civil.MapiKey";

        /// <summary>Credential-store entry of the Gen NX MAPI key (kept in two halves).</summary>
        public const string MAPIKEY_GEN_WIN_CRED = "MidasNX.Gen.MapiKey";

        /// <summary>Credential-store entry of the Midas API base URL, shared by Civil and Gen.</summary>
        public const string MAPIKEY_WIN_BASE_URL = "MidasNX.BaseUrl";
    }
}
