/*
 * Binds the generic application base to RFEM's data, request and query types, and opens its
 * session over the RFEM contract.
 */
using System.Collections.Generic;
using Zennefen.Api.Rfem;
using Zennefen.Api.Rfem.Results;

namespace PrideZa.TellaVex;

/// <summary>Typed entry point for RFEM.</summary>
public sealed class RfemApplication : ZennefenApplication<BaseData, HasResultsRequest, ResultsQuery>
{
    internal RfemApplication(ZennefenSession session) : base(session) { }

    public static async Task<RfemApplication> ConnectAsync(
        string apiKey, int port, CancellationToken cancellationToken = default) =>
        new(await ZennefenSession.OpenAsync(ZennefenContract.Rfem, apiKey, port, cancellationToken));

    public byte[] GetResults(ResultsType resultsType, IEnumerable<ResultsFilter> filters)
    {
        var query = new ResultsQuery { ResultsType = resultsType };
        // Filters keep the enumerable's order; an empty sequence yields a query carrying only the
        // results type.
        query.Filters.AddRange(filters);
        return GetResults(query);
    }
}
