using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;

/// <summary>
/// Structured log of converting one member into a negative volume member operation.
/// </summary>
public interface INegativeVolumeMemberConverterLogger : IIdeaStructuredLogger
{
    void NegativeVolumeMemberStarted(string memberName);
    void NegativeVolumeMemberSucceeded(Guid id, string memberName);
    void NegativeVolumeMemberFailed(Exception ex);
}
