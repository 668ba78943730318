using MidasNX.Contracts.Models;

namespace IdeaSection.Import.Midas;

/// <summary>
/// Locates a running MIDAS application and obtains credentials for it.
/// </summary>
public interface IMidasImportService
{
    /// <summary>
    /// Searches for a running MIDAS application and returns valid credentials for it.
    /// If no running application is found or the credentials are not valid, null is returned.
    /// </summary>
    Task<MidasConnection?> ConnectAsync();

    /// <summary>
    /// Returns the credentials found for the given product, without checking their validity.
    /// Missing values are returned as empty strings.
    /// </summary>
    MidasConnection FindConnection(MidasProductType productType);

    /// <summary>
    /// Checks the given credentials against the running MIDAS instance.
    /// Null is returned when the instance is not running or the credentials are not valid.
    /// </summary>
    Task<MidasConnection?> AuthorizeAsync(MidasConnection connection);
}
