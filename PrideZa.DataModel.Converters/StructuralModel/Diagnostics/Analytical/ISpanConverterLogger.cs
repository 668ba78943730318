using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;

/// <summary>
/// Structured log of converting one span of a tapered member.
/// </summary>
public interface ISpanConverterLogger : IIdeaStructuredLogger
{
    void SpanStarted(double startPosition, double endPosition);
    void SpanSucceeded(Guid id, double startPosition, double endPosition);
    void SpanFailed(Exception ex);
}
