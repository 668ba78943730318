namespace PrideZa.Common.Tools
{
    /// <summary>
    /// Reads and keeps the tokens (API keys, URLs) that the integration tools keep in the Windows credential store
    /// as generic credentials of the current user.
    /// </summary>
    public interface IWindowsCredentialManager
    {
        /// <summary>The token stored under <paramref name="name"/>, or null when there is none.</summary>
        string? LoadToken(string name);

        /// <summary>
        /// A token too long for one credential, stored in two halves under "<paramref name="name"/>_1"
        /// and "<paramref name="name"/>_2"; null when either half is missing.
        /// </summary>
        string? LoadHalvedToken(string name);

        /// <summary>Keeps <paramref name="token"/> under <paramref name="name"/>, replacing what was kept there.</summary>
        void SaveToken(string name, string token);
    }
}
