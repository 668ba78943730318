using MidasNX.Contracts.Models;

namespace IdeaSection.Import.Midas;

/// <summary>
/// Credentials and address used to communicate with a running MIDAS application.
/// </summary>
/// <param name="ProductType">MIDAS family the connection belongs to (Civil or NX).</param>
/// <param name="BaseUrl">URL of the MIDAS REST API.</param>
/// <param name="MapiKey">User's control code (MAPI key).</param>
public sealed record MidasConnection(MidasProductType ProductType, string BaseUrl, string MapiKey);
