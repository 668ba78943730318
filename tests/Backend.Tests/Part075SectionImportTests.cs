/*
 * Tests MidasImportService's connection handling against a MidasApiServer started locally for each
 * test. A dictionary-backed IWindowsCredentialManager supplies a base URL and a key split into two
 * halves under each product's credential name. ConnectAsync returns the stored pair that the
 * running server accepts, and FindConnection then returns that pair for its product type. The
 * second test resolves the service through dependency injection. It checks that AuthorizeAsync
 * rejects a wrong key, a wrong product or an empty URL, and returns a trimmed URL and key. It also
 * checks that ConnectAsync gives null once the server has stopped.
 */
using IdeaSection.Import;
using IdeaSection.Import.Midas;
using Microsoft.Extensions.DependencyInjection;
using MidasApi;
using MidasNX.Client.Services;
using MidasNX.Contracts.Models;
using PrideZa.Common.Tools;
using PrideZa.Diagnostics;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// 075's MIDAS connection for the section import, against the MIDAS NX API stand-in on 127.0.0.1.
/// The credential store is a dictionary here: on this machine the Windows one holds nothing.
/// </summary>
public class Part075SectionImportTests
{
    /// <summary>
    /// Stored as Key[..5] and Key[5..], which concatenate back to the whole key.
    /// </summary>
    private const string Key = "mapi-key-075";

    private sealed class CredentialStore(Dictionary<string, string> tokens) : IWindowsCredentialManager
    {
        /// <summary>
        /// GetValueOrDefault returns null for a name that was never saved.
        /// </summary>
        public string LoadToken(string name) => tokens.GetValueOrDefault(name);

        /// <summary>
        /// Null unless both name_1 and name_2 exist; otherwise the halves are joined in that order,
        /// so a split key comes back whole.
        /// </summary>
        public string LoadHalvedToken(string name) =>
            tokens.TryGetValue(name + "_1", out var a) && tokens.TryGetValue(name + "_2", out var b) ? a + b : null;

        public void SaveToken(string name, string token) => tokens[name] = token;
    }

    [Theory]
    [InlineData("civil", MidasProductType.Civil)]
    [InlineData("gen", MidasProductType.NX)]
    public async Task ConnectsToTheRunningProductAndReadsItsSections(string running, MidasProductType expected)
    {
        // The server accepts only Key and reports the product named by running; await using stops
        // it when the test ends.
        await using var api = await MidasApiServer.StartAsync(new MidasApiOptions { MapiKey = Key, Product = running });
        // The same key is stored for both products: Civil is tried first, and refused when Gen runs.
        var store = new CredentialStore(new()
        {
            [MidasNXConstants.MAPIKEY_WIN_BASE_URL] = api.BaseUrl,
            [MidasNXConstants.MAPIKEY_WIN_CRED + "_1"] = Key[..5], [MidasNXConstants.MAPIKEY_WIN_CRED + "_2"] = Key[5..],
            [MidasNXConstants.MAPIKEY_GEN_WIN_CRED + "_1"] = Key[..5], [MidasNXConstants.MAPIKEY_GEN_WIN_CRED + "_2"] = Key[5..],
        });
        var service = new MidasImportService(store);

        MidasConnection connection = await service.ConnectAsync();

        Assert.Equal(new MidasConnection(expected, api.BaseUrl, Key), connection);
        // The accepted pair is now the running application's.
        Assert.Equal(connection, service.FindConnection(expected));

        IIdeaLogger logger = IdeaDiagnostics.GetLogger("tests.part075");
        using MidasBaseHttpClient client = expected == MidasProductType.Civil
            ? new MidasCivilNXHttpClient(logger, connection.BaseUrl, connection.MapiKey)
            : new MidasGenNXHttpClient(logger, connection.BaseUrl, connection.MapiKey);
        // Distinct keeps first-seen order, so the assertion below also fixes the order in which
        // each shape code first appears.
        var shapes = (await client.GetSectionsAsync()).Values.Select(s => s.SECT_BEFORE.SHAPE).Distinct();
        Assert.Equal(["H", "P", "B", "SB"], shapes);
    }

    [Fact]
    public async Task AuthorizesTypedCredentialsAndFindsNoneStoredOnThisMachine()
    {
        await using var api = await MidasApiServer.StartAsync(new MidasApiOptions { MapiKey = Key, Product = "civil" });
        // Built through AddSectionImport, so this service uses the credential store that
        // registration supplies, not the dictionary class above.
        IMidasImportService service = new ServiceCollection().AddSectionImport().BuildServiceProvider()
            .GetRequiredService<IMidasImportService>();
        // Surrounding spaces and a trailing slash, as a user might type them.
        string typedUrl = "  " + api.BaseUrl + "/ ";

        Assert.Null(await service.AuthorizeAsync(new MidasConnection(MidasProductType.Civil, typedUrl, "wrong")));
        // Right key but wrong product: the server runs as civil, so an NX connection is refused.
        Assert.Null(await service.AuthorizeAsync(new MidasConnection(MidasProductType.NX, typedUrl, Key)));
        // An empty URL gives null rather than an exception.
        Assert.Null(await service.AuthorizeAsync(new MidasConnection(MidasProductType.Civil, "", Key)));
        Assert.Equal(
            new MidasConnection(MidasProductType.Civil, api.BaseUrl.TrimEnd('/'), Key),
            await service.AuthorizeAsync(new MidasConnection(MidasProductType.Civil, typedUrl, " " + Key + " ")));

        // The credential store on this machine is empty: once the application stops, nothing connects.
        await api.DisposeAsync();
        Assert.Null(await service.ConnectAsync());
    }
}
