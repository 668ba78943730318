using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one bolt grid into a bolt grid operation.
/// </summary>
public interface IBoltGridConverterLogger : IIdeaStructuredLogger
{
    void BoltGridStarted(string boltGridName);
    void BoltGridSucceeded(Guid id, string boltGridName);
    void BoltGridFailed(Exception ex);
}
