using System.Collections.Generic;
using System.Threading;
using PrideZa.BimLinkHub.Contracts;

namespace PrideZa.BimLinkHub.PhysicalStream
{
    /// <summary>
    /// Does the reading behind <c>GetPhysicalModel</c>, without gRPC.
    /// </summary>
    public interface IPhysicalModelSource
    {
        /// <summary>The items of the active selection.</summary>
        IEnumerable<PhysicalItem> ReadActiveSelection(CountryCode country, CancellationToken ct);

        /// <summary>The items for the given native ids.</summary>
        IEnumerable<PhysicalItem> Read(IReadOnlyList<NativeRef> requested, CountryCode country, CancellationToken ct);
    }
}
