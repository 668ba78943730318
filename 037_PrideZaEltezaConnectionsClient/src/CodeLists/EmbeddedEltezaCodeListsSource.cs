using System.Globalization;
using PrideZa.Elteza.ConnectionsClient.Models;

namespace PrideZa.Elteza.ConnectionsClient.CodeLists;

/// <summary>Where the design service takes the code lists (regions, design types, standards) from.</summary>
public interface IEltezaCodeListsSource
{
    Task<EltezaCodeLists?> GetCodeListsAsync(CultureInfo cultureInfo, CancellationToken cancellationToken = default);
}

/// <summary>
/// The code lists of the Elteza service, read through the anonymous service (null when the
/// integration is off). The service sends display names in one language, so the culture does not
/// change the request.
/// </summary>
internal sealed class EmbeddedEltezaCodeListsSource : IEltezaCodeListsSource
{
    private readonly IEltezaAnonymousService anonymousService;

    public EmbeddedEltezaCodeListsSource(IEltezaAnonymousService anonymousService)
    {
        this.anonymousService = anonymousService;
    }

    public Task<EltezaCodeLists?> GetCodeListsAsync(CultureInfo cultureInfo, CancellationToken cancellationToken = default)
        => anonymousService.GetCodeListsAsync(cancellationToken);
}
