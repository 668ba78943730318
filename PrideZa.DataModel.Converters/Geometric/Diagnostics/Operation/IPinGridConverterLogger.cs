using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one pin grid into a pin grid operation.
/// </summary>
public interface IPinGridConverterLogger : IIdeaStructuredLogger
{
    void PinGridStarted(string pinGridName);
    void PinGridSucceeded(Guid id, string pinGridName);
    void PinGridFailed(Exception ex);
}
