/*
 * Binds the generic application base to RSTAB's data, request and query types, and opens its
 * session over the RSTAB contract.
 */
using System.Collections.Generic;
using Zennefen.Api.Rstab;
using Zennefen.Api.Rstab.Results;

namespace PrideZa.TellaVex;

/// <summary>Typed entry point for RSTAB.</summary>
public sealed class RstabApplication : ZennefenApplication<BaseData, HasResultsRequest, ResultsQuery>
{
    internal RstabApplication(ZennefenSession session) : base(session) { }

    public static async Task<RstabApplication> ConnectAsync(
        string apiKey, int port, CancellationToken cancellationToken = default) =>
        new(await ZennefenSession.OpenAsync(ZennefenContract.Rstab, apiKey, port, cancellationToken));

    public byte[] GetResults(ResultsType resultsType, IEnumerable<ResultsFilter> filters)
    {
        var query = new ResultsQuery { ResultsType = resultsType };
        // Filters keep the enumerable's order; an empty sequence yields a query carrying only the
        // results type.
        query.Filters.AddRange(filters);
        return GetResults(query);
    }
}
