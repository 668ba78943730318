using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one anchor grid, with its coordinate-system origin before and after it is made relative to the connection point.
/// </summary>
public interface IAnchorGridConverterLogger : IIdeaStructuredLogger
{
    void AnchorGridStarted(string anchorGridName);
    void AnchorGridSucceeded(Guid id, string anchorGridName);
    void AnchorGridFailed(Exception ex);
    void AnchorGridLcsOriginRaw(string anchorGridName, double rawX, double rawY, double rawZ);
    void AnchorGridLcsOriginConnectionRelative(string anchorGridName, double relX, double relY, double relZ, double connX, double connY, double connZ);
}
